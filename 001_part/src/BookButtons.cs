using UnityEngine;

//The script for buttons on thethe MC story ending screen (The Accomplice)
public class BookButtons : MonoBehaviour 
{
	public bool disabled;
	public bool hover;
	public bool next;
	public bool end;
	public Texture2D endSprite;
	public Texture2D nextSprite;

	public GameObject book;

	public void Start () 
	{
	}

	public void Update () 
	{
		//Transitioning the buttons between their "Next" and "End" sprites based on which iteration it is
		if(BookPages.count == 0 && next == false)
			disabled = true;
		else
			disabled = false;

		// On the last page, index 7, the next button turns into the end button, and it turns back
		// on any other page.
		if(BookPages.count == 7 && next == true)
		{
			end = true;
			renderer.material.mainTexture = endSprite;
		}
		else if(BookPages.count != 7 && next == true)
		{
			end = false;
			renderer.material.mainTexture = nextSprite;
		}

		//Lerp buttons into glowing state, or disabled state
		if(disabled)
		{
			Color fade = renderer.material.color;
			fade.a = 0.33f;
			renderer.material.color = fade;
		}
		else
		{
			Color fade = renderer.material.color;
			fade.a = 1;
			renderer.material.color = fade;
			if(hover)
				renderer.material.color = Color.Lerp(renderer.material.color, new Color(1, 0.8f, 0.5f), 0.1f);
			else
				renderer.material.color = Color.Lerp(renderer.material.color, Color.white, 0.1f);
		}
	}

	public void OnMouseEnter()
	{
		hover = true;
	}

	public void OnMouseExit()
	{
		hover = false;
	}

	public void OnMouseUpAsButton()
	{
		//Call specific situations of button presses
		//If it's a next and not an endButton
		if(disabled == false && next == true && end == false)
			book.SendMessage("Next");
		if(disabled == false && next == false)
			book.SendMessage("Back");
	}

	public void Main()
	{
		book = GameObject.Find("Book");
	}
}
