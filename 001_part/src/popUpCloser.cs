/*
 * Pop-up that starts hidden and hides itself on any left or right click made while the pointer is
 * off it; HomeButton reads its hover.
 */
using UnityEngine;

[System.Serializable]
public class PopUpCloser : MonoBehaviour
{
	public bool hover;
	public void  Main (){}
	
	public virtual void  Start (){
		gameObject.active = false;
	}
	
	public virtual void  Update (){
		if(!hover){
			if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
				gameObject.active = false;
		}
	}
	
	public virtual void  OnMouseEnter (){
		hover = true;
	}
	
	public virtual void  OnMouseExit (){
		hover = false;
	}
}
