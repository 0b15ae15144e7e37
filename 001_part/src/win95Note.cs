using UnityEngine;

[System.Serializable]
public class Win95Note : MonoBehaviour
{
	public GameObject flsh;
	public void  Main (){}
	
	public virtual void  Start (){
		Screen.showCursor = false;
		// Stretches the note and its flash to cover the whole screen at the current resolution.
		var xPos = Screen.width;
		Rect inset = guiTexture.pixelInset;
		inset.width = xPos;
		guiTexture.pixelInset = inset;
		var yPos = Screen.height;
		inset = guiTexture.pixelInset;
		inset.height = yPos;
		guiTexture.pixelInset = inset;
		var xPos2 = Screen.width;
		Rect flshInset = flsh.guiTexture.pixelInset;
		flshInset.width = xPos2;
		flsh.guiTexture.pixelInset = flshInset;
		var yPos2 = Screen.height;
		flshInset = flsh.guiTexture.pixelInset;
		flshInset.height = yPos2;
		flsh.guiTexture.pixelInset = flshInset;
		FlashOff();
	}
	
	/// <summary>
	/// FlashOn and FlashOff schedule each other, so flsh shows for one second, then hides for one.
	/// </summary>
	public virtual void  FlashOn (){
		flsh.active = true;
		Invoke("FlashOff", 1);
	}
	
	public virtual void  FlashOff (){
		flsh.active = false;
		Invoke("FlashOn", 1);
	}
}
