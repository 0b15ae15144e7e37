/*
 * Locks the player for a timed sequence. Start sets Time.timeScale to speed, and the first fixed
 * step zeroes sensitivity and disables input. Sensitivity then eases toward 0.5.
 */
using UnityEngine;

public class GameScreemOutC : MonoBehaviour {
public GameObject goal;
public vp_FPCamera goalScript;
public vp_FPInput goalScript2;

public bool init;
public float timer;

public float speed;


void Start() {
init=false;
timer=10f;

goal= GameObject.Find("Player/Camera");
goalScript = (vp_FPCamera)goal.GetComponent(typeof(vp_FPCamera));
goalScript2 = (vp_FPInput)goal.transform.parent.
GetComponent(typeof(vp_FPInput));

Time.timeScale=speed;


}

void FixedUpdate() {
if (!init) {
goalScript.MouseSensitivity=new Vector2(0,0);
goalScript2.enabled=false;
init=true;
}

goalScript.MouseSensitivity=Vector2.Lerp(goalScript.MouseSensitivity, new Vector2(0.5f,0.5f), Time.deltaTime/4f);
	
if (timer > 0) {
timer-=Time.deltaTime;
}
else {
goalScript2.enabled=true;
goalScript.MouseSensitivity=new Vector2(3.5f,3.5f);
// After 10 s of scaled time, deactivating the object stops further fixed steps.
active=false;
Time.timeScale=1f;
}
}
}
