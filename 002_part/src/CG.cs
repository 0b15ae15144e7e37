using UnityEngine;

public class CG : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Centres a 4:3 image filling the screen height; at height 600 the inset is (-400, -300, 801,
	// 601).
	guiTexture.pixelInset= new Rect(-Screen.height*4f/6f, -Screen.height/2f, 
	Screen.height*4f/3f+1.0f, Screen.height+1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
