/*
 * Drives one menu button. Mouse events set the hover and click flags and play sounds from the
 * objects named "Hover" and "Select". Update turns those flags into a tint, with click taking
 * precedence over hover and hover over normal. A completed click then acts on the button string.
 */
using UnityEngine;

public class MetaButtons : MonoBehaviour {
	public string button;
	public bool hover;
	public bool click;
	public Color colorHover;
	public Color colorNorm;
	public Color colorClick;
	
	void Start(){
	}
	
	/// <summary>
	/// The click colour is applied at once. Hover and normal close 10% of the remaining colour gap
	/// each frame, so the fade speed depends on frame rate.
	/// </summary>
	void Update(){
		if (click == true){
			renderer.material.color = colorClick;
		}else if (hover == true){
			renderer.material.color = Color.Lerp(renderer.material.color, colorHover, 0.1f);
		}else{
			renderer.material.color = Color.Lerp(renderer.material.color, colorNorm, 0.1f);
		}
	}
	
	void OnMouseEnter(){
		GameObject.Find("Hover").audio.Play();
		hover = true;
	}
	
	void OnMouseExit(){
		hover = false;
	}
	
	void OnMouseUp(){
		click = false;
	}
	
	void OnMouseDown(){
		GameObject.Find("Select").audio.Play();
		click = true;
	}
	
	
	/// <summary>
	/// Unity calls this only when the mouse is pressed and released over the same collider. The
	/// button string picks a level for the main camera's fadeOutLevel handler, or quits.
	/// </summary>
	void OnMouseUpAsButton(){
		if (button == "NEWGAME"){
			Camera.main.SendMessage("fadeOutLevel", "tutorial");
		}
		if (button == "CONTINUE"){
			Camera.main.SendMessage("fadeOutLevel", "menu");
		}
		if (button == "QUIT"){
			Application.Quit();
			Screen.fullScreen = false;
		}
	}
}
