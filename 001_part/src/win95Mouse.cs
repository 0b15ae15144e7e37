/*
 * Leaves fullscreen 0.02 seconds after Start and re-enters it a moment later. For the first ten
 * frames it forces a visible, unlocked "W95mouseB" cursor.
 */
using UnityEngine;

[System.Serializable]
public class Win95Mouse : MonoBehaviour
{
	public bool dim;
	public int triggered;
	public void  Main (){}
	
	public virtual void  Start (){
		Invoke("ScreenOff", 0.02F);
	}
	
	public virtual void  Update (){
		
		if(triggered < 10){
			Screen.showCursor = true;
			Screen.lockCursor = false;
			Cursor.SetCursor((Texture2D)Resources.Load("W95mouseB"), Vector2.zero, CursorMode.Auto);
			triggered++;
		}
		
		
	}
	
	public virtual void  ScreenOff (){
		Screen.fullScreen = false;
		Invoke("ScreenOn", 0.001F);
	}
	
	public virtual void  ScreenOn (){
		Screen.fullScreen = true;
	}
}
