/*
 * Fades the object as timer runs down. Alpha is 0.66 at 6 seconds or more, 0.33 at 3 seconds and 0
 * once the time is up.
 */
using UnityEngine;

public class SteamBox : MonoBehaviour {
	public float timer;
	
	void Start(){
	
	}
	
	void Update(){
		if (timer > 0) timer -= Time.deltaTime;
		
		if (timer <= 0){
			Color c = renderer.material.color;
			c.a = 0;
			renderer.material.color = c;
		}else{
			Color c = renderer.material.color;
			c.a = Mathf.Lerp(0, 0.66f, timer/6);
			renderer.material.color = c;
		}
	}
	
	void Main(){
		timer = 0;
	}
}
