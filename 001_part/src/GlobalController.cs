/*
 * Plays a screen-out effect and then switches levels: it spawns the "Camera Screen Out" resource
 * at the main camera's pose and starts the delayed load.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GlobalController : MonoBehaviour
{
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Screenout ( string level  ){
		Instantiate(Resources.Load("Camera Screen Out"), Camera.main.transform.position, Camera.main.transform.rotation);
		StartCoroutine(LoadLevel(level));
	}
	
	public virtual IEnumerator  LoadLevel ( string level  ){
		// This wait leaves the screen-out effect 2.5 seconds to play before the new level replaces
		// it.
		yield return new WaitForSeconds (2.5f);
		Application.LoadLevel(level);
	}
	public void  Main (){}
}
