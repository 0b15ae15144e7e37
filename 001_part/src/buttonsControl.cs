/*
 * Left-clicking on this GUI texture toggles the popUp object between shown and hidden.
 */
using UnityEngine;

[System.Serializable]
public class ButtonsControl : MonoBehaviour
{
	public GameObject popUp;
	public virtual void  Update (){
		
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			
			popUp.active = ! popUp.active;
			
		}
		
		
		
	}
	public void  Main (){}
}
