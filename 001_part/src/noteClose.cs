/*
 * Close button with pressed and released textures. A press shows tex2 and leaving shows tex1;
 * re-entering while held shows tex2 again.
 */
using UnityEngine;

[System.Serializable]
public class NoteClose : MonoBehaviour
{
	public Texture2D tex1;
	public Texture2D tex2;
	public bool down;
	public GameObject[] other;
	public void  Main (){}
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void  OnMouseDown (){
		guiTexture.texture = tex2;
		down = true;
	}
	
	public virtual void  OnMouseUp (){
		guiTexture.texture = tex1;
		down = false;
	}
	
	public virtual void  OnMouseExit (){
		guiTexture.texture = tex1;
	}
	
	public virtual void  OnMouseEnter (){
		if(down)guiTexture.texture = tex2;
	}
	
	public virtual void  OnMouseUpAsButton (){
		// Only a press and release both over the button reach here; it asks "Global Controller
		// Screenout" to screen out to "finalScene".
		GameObject.Find("Global Controller Screenout").SendMessage("Screenout",  "finalScene");
	}
}
