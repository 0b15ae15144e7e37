/*
 * Tracks mouse hover, which NoteBack reads to pick the cursor.
 */
using UnityEngine;

[System.Serializable]
public class NoteWords : MonoBehaviour
{
	public bool hover;
	public void  Main (){}
	
	public virtual void  OnMouseEnter (){
		hover = true;
	}
	
	public virtual void  OnMouseExit (){
		hover = false;
	}
}
