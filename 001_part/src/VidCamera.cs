/*
 * Moves the camera along z by a cubic of elapsed time, starting at z = 9. At 13 seconds it asks
 * the "Global Controller" to screen out to "InternetCafe1".
 */
using UnityEngine;

[System.Serializable]
public class VidCamera : MonoBehaviour
{
	public float start;
	public bool end;
	public void  Main (){
		start = 9.24F;
		end = false;
	}
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		Debug.Log(Time.time);
		var zpos = 0.0015f * Time.time * Time.time * Time.time
               - 0.0178f * Time.time * Time.time
               + 0.0928f * Time.time
               + 9;
		
		Vector3 pos = transform.position;
		pos.z = zpos;
		transform.position = pos;
		
		if(Time.time >= 13 && end == false){
			GameObject.Find("Global Controller").SendMessage("Screenout",  "InternetCafe1");
			// end keeps the screen-out request from being sent again on later frames.
			end = true;
		}
	}
}
