/*
 * Freezes and unfreezes the first-person player by message: Pause zeroes the camera's mouse
 * sensitivity and disables the input component on the camera's parent. Resume re-enables input and
 * sets sensitivity to 3.5 on both axes.
 */
using UnityEngine;

public class ExamineC : MonoBehaviour {
public GameObject goal;
public vp_FPCamera goalScript;
public vp_FPInput goalScript2;

void Start() {
goal= GameObject.Find("Player/Camera");
goalScript = (vp_FPCamera)goal.GetComponent(typeof(vp_FPCamera));
goalScript2 = (vp_FPInput)goal.transform.parent.
GetComponent(typeof(vp_FPInput));
}

void Update() {
}

void Pause() { 
// Player/Camera is looked up again on each call rather than reusing the references from Start.
goal= GameObject.Find("Player/Camera");
goalScript = (vp_FPCamera)goal.GetComponent(typeof(vp_FPCamera));
goalScript2 = (vp_FPInput)goal.transform.parent.
GetComponent(typeof(vp_FPInput));
goalScript.MouseSensitivity=new Vector2(0,0);
goalScript2.enabled=false;
}

void Resume() { 
goal= GameObject.Find("Player/Camera");
goalScript = (vp_FPCamera)goal.GetComponent(typeof(vp_FPCamera));
goalScript2 = (vp_FPInput)goal.transform.parent.
GetComponent(typeof(vp_FPInput));
goalScript2.enabled=true;
goalScript.MouseSensitivity=new Vector2(3.5f,3.5f);

}
}
