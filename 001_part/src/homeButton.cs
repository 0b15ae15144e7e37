/*
 * A click highlights the icon, and a second click within half a second activates other. A
 * right-click while hovering opens pop at the cursor. A click away from both the icon and pop's
 * closer restores the after texture.
 */
using UnityEngine;

[System.Serializable]
public class HomeButton : MonoBehaviour
{
	public bool hover;
	public Texture2D after;
	public Texture2D highLighted;
	public GameObject pop;
	public float timer;
	public GameObject other;
	public void  Main (){}
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		// pop must carry a PopUpCloser, since its hover is read every frame.
		if(!hover && !pop.GetComponent<PopUpCloser>().hover){
			if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
				guiTexture.texture = after;
		}
		if(hover && Input.GetMouseButtonDown(1)){
			guiTexture.texture = highLighted;
			Invoke("PopUp", 0.01f);
		}
		timer -= Time.deltaTime;
	}
	
	public virtual void  OnMouseDown (){
		guiTexture.texture = highLighted;
		// Double-click check: the first click arms a 0.5-second window that Update counts down. A
		// click before it expires calls Activate.
		if(!(timer> 0))timer = 0.5F;
		else Activate();
	}
	
	public virtual void  OnMouseEnter (){
		hover = true;
	}
	
	public virtual void  OnMouseExit (){
		hover = false;
	}
	
	public virtual void  Activate (){
		other.active = true;
	}
	
	public virtual void  PopUp (){
		var poppos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,0);
		pop.active = true;
		Rect inset = pop.guiTexture.pixelInset;
		inset.x = poppos.x;
		inset.y = poppos.y - 178;
		pop.guiTexture.pixelInset = inset;
	}
}
