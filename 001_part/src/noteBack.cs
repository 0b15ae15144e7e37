/*
 * Chooses the cursor each frame. It shows "W95note" while the mouse is over this object, the flash
 * overlay or the words, and "W95mouseB" otherwise.
 */
using UnityEngine;

[System.Serializable]
public class NoteBack : MonoBehaviour
{
	public bool hover;
	public GameObject flsh;
	public GameObject words;
	public void  Main (){}
	
	public virtual void  Start (){
		Cursor.SetCursor((Texture2D)Resources.Load("W95note"), Vector2.zero, CursorMode.Auto);
	}
	
	public virtual void  Update (){
		// flsh and words must carry NoteFlash and NoteWords components, because their hover flags
		// are read here every frame.
		if(hover || flsh.GetComponent<NoteFlash>().hover || words.GetComponent<NoteWords>().hover)Cursor.SetCursor((Texture2D)Resources.Load("W95note"), Vector2.zero, CursorMode.Auto);
		else Cursor.SetCursor((Texture2D)Resources.Load("W95mouseB"), Vector2.zero, CursorMode.Auto); 
	}
	
	public virtual void  OnMouseEnter (){
		hover = true;
	}
	
	public virtual void  OnMouseExit (){
		hover = false;
	}
}
