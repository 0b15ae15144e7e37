/*
 * Hides the system cursor and stretches this GUI texture and the flsh overlay to the screen size.
 * It then blinks flsh each second, starting hidden.
 */
using UnityEngine;

[System.Serializable]
public class Win95Note : MonoBehaviour
{
	public GameObject flsh;
	public void  Main (){}
	
	public virtual void  Start (){
		Screen.showCursor = false;
		Rect inset = guiTexture.pixelInset;
		inset.width = Screen.width;
		inset.height = Screen.height;
		guiTexture.pixelInset = inset;
		Rect flshInset = flsh.guiTexture.pixelInset;
		flshInset.width = Screen.width;
		flshInset.height = Screen.height;
		flsh.guiTexture.pixelInset = flshInset;
		FlashOff();
	}
	
	public virtual void  FlashOn (){
		flsh.active = true;
		Invoke("FlashOff", 1);
	}
	
	public virtual void  FlashOff (){
		flsh.active = false;
		Invoke("FlashOn", 1);
	}
}
