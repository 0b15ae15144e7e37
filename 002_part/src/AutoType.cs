/*
 * Prepares a GUIText line when it starts: two marker texts clear the line and trigger scene
 * actions, and text containing "G: " is cut to what follows the marker and tinted peach. Each
 * frame the colour eases from 0.40 alpha toward full opacity, keeping that tint.
 */
using UnityEngine;
using System.Collections;

public class AutoType : MonoBehaviour {
	
	
	public float letterPause = 0.0002f;
	private string message;
	private bool girl;
	
	
	void Start () {
		if (guiText.text == "TRANSITION") {
			guiText.text=string.Empty;
			GameObject.Find("Script Creator").SendMessage("Action");
		}
		if (guiText.text == "SCREENOUT") {
			guiText.text=string.Empty;
			Invoke("Out", 2);
		}
		message = guiText.text;
		guiText.material.color=new Color(1,1,1,0.40f);
		// Only the piece between the first and any second "G: " is kept; a line without the marker
		// leaves girl false and stays white.
		string[] parts = message.Split(new string[] {"G: "}, System.StringSplitOptions.None);
		string girlLine = parts.Length > 1 ? parts[1] : null;
		if (girlLine != null) {
		guiText.text = girlLine;
		girl = true;
		}
		if (girl) {
		guiText.material.color=new Color(1,0.80f,0.70f,0.40f);
		}
	}
	
	IEnumerator TypeText () {
	foreach (char letter in message.ToCharArray()) {
			guiText.text += letter;
			yield return new WaitForSeconds(0);
		}
	}
	void Update() {
		if (!girl) {
		guiText.material.color = Color.Lerp(guiText.material.color, new Color(1,1,1,1), 0.05f);
		}
		else {
		guiText.material.color = Color.Lerp(guiText.material.color, new Color(1,0.80f,0.70f,1), 0.05f);	
		}
	}
	void Out () {
	GameObject.Find("BGM").active=false;
	AudioListener.volume=0.7f;
	GameObject.Find("Global Controller Screenout").SendMessage("Screenout", "InternetCafe4"); 
	}
}
