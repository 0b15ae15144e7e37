/*
 * Blinks its own object on and off every 0.7 seconds, starting hidden. It tracks hover so the note
 * background can pick the cursor.
 */
using UnityEngine;

[System.Serializable]
public class NoteFlash : MonoBehaviour
{
	public bool hover;
	public void  Main (){}
	
	public virtual void  Start (){
		FlashOff();
	}
	
	public virtual void  OnMouseEnter (){
		hover = true;
	}
	
	public virtual void  OnMouseExit (){
		hover = false;
	}
	
	public virtual void  FlashOn (){
		gameObject.active = true;
		Invoke("FlashOff", 0.7F);
	}
	
	public virtual void  FlashOff (){
		gameObject.active = false;
		Invoke("FlashOn", 0.7F);
	}
}
