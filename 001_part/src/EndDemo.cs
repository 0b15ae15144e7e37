/*
 * Turns this object's material black on Start, then quits the application eight seconds later.
 */
using UnityEngine;

[System.Serializable]
public class EndDemo : MonoBehaviour
{
	public virtual void  Start (){
		Invoke("End", 8);
		GetComponent<Renderer>().material.color = Color.black;
	}
	
	public virtual void  Update (){
		// For the first two seconds of the level the material stays black.
		if(!(Time.timeSinceLevelLoad <= 2)){
			// After that, each frame closes 0.45% of the remaining gap to mid-grey, so the fade
			// slows as it nears grey.
			GetComponent<Renderer>().material.color = Color.Lerp(GetComponent<Renderer>().material.color, new Color(0.5f  , 0.5f , 0.5f), 0.0045f);
		}
	}
	
	public virtual void  End (){
		Debug.Log("END");
		Application.Quit();
		Screen.fullScreen = false;
	}
	public void  Main (){}
}
