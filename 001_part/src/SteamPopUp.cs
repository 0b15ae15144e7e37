/*
 * Slides a GUI texture up from 74 pixels below its resting inset, plays its sound once, then after
 * 4.5 seconds slides it back down while fading, and destroys it at 10 seconds.
 */
using UnityEngine;

//Script for the logo that pops up when the game is launched through steam (The Bat)
public class SteamPopUp : MonoBehaviour
{

	public int finalPosX;
	public int finalPosY;

	public bool play;
	public float timer;

	public void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}

	public void Start () 
	{
		//Initial position
		finalPosX = Screen.width/2 - 250;
		// With a 1080-pixel-high screen finalPosY is -540, so the texture starts at -614.
		finalPosY = -(Screen.height/2);
		Rect inset = guiTexture.pixelInset;
		inset.x = finalPosX;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = finalPosY - 74;
		guiTexture.pixelInset = inset;
	}

	public void Update () 
	{
		timer += Time.deltaTime;

		//Wait until done
		if(timer < 2)
		{
			Rect inset = guiTexture.pixelInset;
			inset.y = Mathf.Lerp(guiTexture.pixelInset.y, finalPosY, timer/2);
			guiTexture.pixelInset = inset;
		}
		if(timer > 0 && play == false)
		{
			audio.Play();
			play = true;
		}
		if(timer > 4.5f)
		{
			Rect inset = guiTexture.pixelInset;
			inset.y = Mathf.Lerp(guiTexture.pixelInset.y, finalPosY - 74, (timer - 4.5f)/4);
			guiTexture.pixelInset = inset;
			Color fade = guiTexture.color;
			// Alpha drops 0.04 per frame, not per second, so the fade speed depends on frame rate.
			fade.a -= 0.04f;
			guiTexture.color = fade;
		}
		if(timer > 10)
			Destroy(gameObject);
	}

	public void Main()
	{
		timer = 0;
	}
}
