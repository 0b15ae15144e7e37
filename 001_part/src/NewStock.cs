/*
 * Shows a blinking marker only if Game1SaveData.stockNew was set at start, then clears that flag
 * so the marker appears once. Blink flips alpha between 0 and 1 every 0.66 seconds, and hovering
 * removes the marker.
 */
using UnityEngine;

public class NewStock : MonoBehaviour {

	void Start(){
		if (!Game1SaveData.stockNew){
			Destroy(this.gameObject);
		}
		InvokeRepeating("Blink", 0, 0.66f);
	}
	
	void Update(){
		Game1SaveData.stockNew = false;
	}
	
	void Blink(){
		if (renderer.material.color.a > 0.9f){
			Color c = renderer.material.color;
			c.a = 0;
			renderer.material.color = c;
		}else{
			Color c = renderer.material.color;
			c.a = 1;
			renderer.material.color = c;
		}
	}
	
	void OnMouseEnter(){
		Destroy(this.gameObject);
	}
}
