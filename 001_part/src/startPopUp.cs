/*
 * Hides the parent object when a left or right click lands outside this GUI texture.
 */
using UnityEngine;

[System.Serializable]
public class StartPopUp : MonoBehaviour
{
	public void  Main (){}
	
	public virtual void  Update (){
	if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
		if(!guiTexture.HitTest(Input.mousePosition))transform.parent.gameObject.active = false;
	}
}
