/*
 * In the Splash level, hands off to "menuMeta" after 3.33 seconds via the camera's
 * fadeOutLevelLong. In any other level it fades the "Plane" toward white between two and five
 * seconds, then back toward black, and quits after eight seconds.
 */
using UnityEngine;

[System.Serializable]
public class SplashControl : MonoBehaviour
{
	/// <summary>
	/// Counts seconds from the first Update by summing frame times.
	/// </summary>
	public float timer = 0.0F;
	
	public virtual void  Start (){
		if(Application.loadedLevelName == "Splash"){Invoke("GoToNext", 3.33f);}
		else{
			GameObject.Find("Plane").renderer.material.color = Color.black;
			Invoke("Die", 4*2.0F);
		}
		Screen.lockCursor = true;
	}
	
	public virtual void  Update (){
		timer += Time.deltaTime;
		
		if(Application.loadedLevelName != "Splash"){
			if(!(timer <= 2) && !(timer > 5)){
				GameObject.Find("Plane").renderer.material.color = Color.Lerp(GameObject.Find("Plane").renderer.material.color, Color.white, 0.005f);
			}
		}
		
		if(Application.loadedLevelName != "Splash"){
			// Past five seconds the white fade above stops, and this darker lerp takes over at
			// twice its rate.
			if(!(timer <= 5)){
				GameObject.Find("Plane").renderer.material.color = Color.Lerp(GameObject.Find("Plane").renderer.material.color, Color.black, 0.010f);
			}
		}
	}
	
	public virtual void  GoToNext (){
		Camera.main.SendMessage("fadeOutLevelLong",  "menuMeta");
	}
	
	public virtual void  Die (){
		Debug.Log("DIE");
		Application.Quit();
	}
	public void  Main (){}
}
