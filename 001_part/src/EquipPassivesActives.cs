/*
 * Tab button whose alpha is 0.42 while hovered and 0.2 otherwise. A press briefly sets 0.5, which
 * the next `Update` overwrites. Releasing over it sets the "Background" texture to `tex`,
 * activates `other`, and deactivates this button's parent.
 */
using UnityEngine;

public class EquipPassivesActives : MonoBehaviour
{
	public bool passive;
	
	public bool hover;
	
	public GameObject other;
	public Texture2D tex;

	// Use this for initialization
	public void Start ()
	{
	}
	
	// Update is called once per frame
	public void Update ()
	{
        if (hover) {
            Color tempColor = renderer.material.color;
            tempColor.a = 0.42f;
            renderer.material.color = tempColor;
        } else { // inactive
            Color tempColor = renderer.material.color;
            tempColor.a = 0.2f;
            renderer.material.color = tempColor;
        }
	}
	
    public void OnMouseEnter() 		{ hover = true; }
    public void OnMouseExit() 		{ hover = false; }
    
    public void OnMouseDown() {
    	GameObject.Find("Select").audio.Play();
    
        Color tempColor = renderer.material.color;
        tempColor.a = 0.5f;
        renderer.material.color = tempColor;
    }
    public void OnMouseUpAsButton() { 
    	GameObject.Find("Background").renderer.material.mainTexture = tex; 
    	other.active = true;
    	// `hover` is reset here because `Update` reads it, so the button would come back
    	// highlighted when it is shown again.
    	hover = false;
    	transform.parent.active = false;
    }
}
