/*
 * Fits a GUITexture to a full-height 4:3 rectangle centred on screen and pulses its alpha:
 * Fade(mod) starts a mod-second countdown, rising 0 to 1 over the first half and back to 0 over
 * the second.
 */
using UnityEngine;

public class CGOverlay : MonoBehaviour {
public float timer;
public float timerMod;
public float timerMax;

	// Use this for initialization
	void Start () {
	timer=0.0f;
	timerMax=0.4f;
	// On a 600-pixel-high screen this gives the inset (-400, -300, 801, 601).
	guiTexture.pixelInset= new Rect(-Screen.height*4f/6f, -Screen.height/2f, 
	Screen.height*4f/3f+1.0f, Screen.height+1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	if (timer > 0f) {
	timer-=Time.deltaTime;
	}
	
	if (timer > timerMax/2f) {
	guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0f), new Color(0.5f,0.5f,0.5f,1f), (timer-(timerMax/2f))/(-timerMax/2f) + 1f);
	}
	
	if (timer < timerMax/2f && timer > 0) {
	guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,1f), new Color(0.5f,0.5f,0.5f,0f), (timer)/(-timerMax/2f) + 1f);
	}
	
	if (Input.GetKeyDown(KeyCode.B)) {
	Fade(0.40f);
	}
	}
	void Fade(float mod) {
	timerMax=mod;
	timer=timerMax;
	}
}
