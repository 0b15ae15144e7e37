using UnityEngine;

//The script that runs the ending screeen (The Accomplice)
public class BookPages : MonoBehaviour 
{
	public Texture2D[] pages = new Texture2D[8];
	public static int count;
	public float timer;
	public bool changed;
	public GameObject sound;
	public GameObject glitch;
	public float timer2;
	public bool ended;
	public GameObject whine;
	public GameObject stat;
	public GameObject statCam;
	public GameObject guiCam;
	public GameObject gOut;
	public GameObject rabbits;
	public float extraTime;

	public void Start () 
	{
		//Reset count and first timer for page transition
		count = 0;
		// A start value of 2 is above 0.9, so no fade runs until Next or Back resets it to 0.
		timer = 2;
	}

	public void Update () 
	{
		//Handles the timer to blend between pages.
		//Interpolates between colors, swapping sprite between timeframes
		if(timer < 0.9f)
		{
			timer += Time.deltaTime;
			// The page darkens for 0.4 seconds and swaps texture once after 0.5 seconds, then
			// brightens from 0.5 to 0.9. Between 0.4 and 0.5 it stays black.
			if(timer < 0.4f)
				renderer.material.color = Color.Lerp(Color.white, Color.black, timer/0.4f);
			else if(timer > 0.5f)
			{
				if(!changed) 
				{
					// The index comes from count, so count must stay between 0 and 7 for the eight
					// pages.
					renderer.material.mainTexture = pages[count];
					sound.audio.Play();
					changed = true;
				}
				renderer.material.color = Color.Lerp(Color.black, Color.white, (timer - 0.5f)/0.4f);
			}
		}

		//Handles the glitched out side of the ending screen that displays the real horror :p
		if(count == 7 && !glitch.active)
			glitch.active = true;
		if(glitch.active)
		{
			timer2 += Time.deltaTime;

			//Handles all the camera moving, audio fading and oher escalation
			if(timer2 > extraTime && !ended)
			{
				// Pitch falls at 0.01 per second and stops just below 0.4.
				if(Camera.main.audio.pitch > 0.4f)
					Camera.main.audio.pitch -= Time.deltaTime * 0.01f;
				whine.audio.volume += Time.deltaTime/10;
			}
			// From 13 seconds after extraTime the glitch scene is switched on. This repeats every
			// frame until it ends at 16.5.
			if(timer2 > 13+extraTime && !ended)
			{
				gOut.active = true;
				rabbits.active = true;
				statCam.active = true;
				guiCam.active = false;
				stat.audio.volume = 0.7f;
			}
			//After a long time of the glitching out, the player is fed a game over screen
			if(timer2 > 16.5f+extraTime && !ended)
			{
				GameObject.Find("Global Controller Screenout").SendMessage("Screenout", "InternetCafe3b");
				Camera.main.audio.enabled = false;
				whine.audio.active = false;
				stat.audio.active = false;
				// ended stops every later step from repeating after the hand-off.
				ended = true;
			}
		}
	}

	public void Next()
	{
		count++;
		timer = 0;
		changed = false;
	}

	public void Back()
	{
		// Back is sent only from a button that is disabled on page 0, which keeps count from going
		// negative.
		count--;
		timer = 0;
		changed = false;
	}

	public void End()
	{
		Camera.main.SendMessage("fadeOutLevel", "secret4");
	}

	public void Main()
	{
		timer2 = 0;
		whine = GameObject.Find("Whine");
	}
}
