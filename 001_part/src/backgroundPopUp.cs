/*
 * Right-clicking while hovering shows the pop object at the cursor. It is placed with its inset
 * 134 pixels below the mouse.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundPopUp : MonoBehaviour
{
	public bool hover;
	public GameObject pop;
	public void  Main (){}
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		// The short Invoke delay lets PopUp run after this frame's click handling.
		if(hover && Input.GetMouseButtonDown(1))Invoke("PopUp", 0.01f);
	}
	
	public virtual void  OnMouseEnter (){
		hover = true;
	}
	
	public virtual void  OnMouseExit (){
		hover = false;
	}
	
	public virtual void  PopUp (){
		var poppos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,0);
		pop.active = true;
		Rect inset = pop.guiTexture.pixelInset;
		inset.x = poppos.x;
		inset.y = poppos.y - 134;
		pop.guiTexture.pixelInset = inset;
		// If the pop-up starts past Screen.width-117 it moves 117 pixels left. If its y fell below
		// zero, it moves back up by 134.
		if(pop.guiTexture.pixelInset.x > (Screen.width-117)){inset = pop.guiTexture.pixelInset; inset.x = inset.x - 117; pop.guiTexture.pixelInset = inset;}
		if(pop.guiTexture.pixelInset.y < 0){inset = pop.guiTexture.pixelInset; inset.y = inset.y+ 134; pop.guiTexture.pixelInset = inset;}
	}
}
