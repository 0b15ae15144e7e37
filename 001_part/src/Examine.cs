using UnityEngine;

//This is a script for reading notes (The Secret)
public class Examine : MonoBehaviour 
{
	public bool reading;
	public GameObject note;
	public GameObject overlay;
	public float timer;
	public static bool forceOn;
	public bool trigger;

	public void Start () 
	{
	}

	public void Update () 
	{
		//If reading, lock out and show objects on screen.
		//Then when button is pressed down, then up, save this as a trigger to close the menu
		if(reading)
		{
			note.active = true;
			overlay.active = true;
			// The release must come first, so the click that opened the note does not close it
			// straight away.
			if(Input.GetMouseButtonUp(0) && trigger == false)
			{
				trigger = true;
			}
			// While forceOn is set, the note cannot be closed.
			if(Input.GetMouseButton(0) && trigger == true && forceOn == false)
			{
				reading = false;
				// Resume also runs on any other component of this object that has a Resume method.
				SendMessage("Resume");
			}
		}
		else
		{
			note.active = false;
			overlay.active = false;
		}

		if(timer > 0)
			timer -= Time.deltaTime;
	}

	//Manipulate the game volume state
	public void Pause()
	{
		AudioListener.volume = 0.5f;
	}
	public void Resume()
	{
		AudioListener.volume = 1;
		trigger = false;
		// The short cooldown counts down in Update and is set only here.
		timer = 0.1f;
	}

	public void Main()
	{
		forceOn = false;
		trigger = false;
	}
}
