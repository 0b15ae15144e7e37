/*
 * Acts as the secret level entry. It is removed at start if secretDoorLocked is set and is tinted
 * on hover, press and exit. A full click plays the creak sound and asks the main camera to fade to
 * "secret1".
 */
using UnityEngine;

public class SecretButton : MonoBehaviour {
	public GameObject creak;
	
	void Start(){
		if (Game1SaveData.secretDoorLocked){
			Destroy(this.gameObject);
		}
	}
	
	void Update(){
	
	}
	
	void OnMouseEnter(){
		renderer.material.color = new Color(0.2f, 0.8f, 1, 1);
	}
	
	void OnMouseDown(){
		renderer.material.color = new Color(1, 0.2f, 0.2f, 1);
	}
	
	void OnMouseExit(){
		renderer.material.color = new Color(1, 1, 1, 1);
	}
	
	void OnMouseUpAsButton(){
		creak.audio.Play();
		Camera.main.SendMessage("fadeOutLevel", "secret1");
	}
}
