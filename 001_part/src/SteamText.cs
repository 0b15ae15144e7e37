using UnityEngine;

//Script for the SteamText text pieces you see before the shop (The Hunter's Mask)
public class SteamText : MonoBehaviour
{
	public float timer;

	public void Start () 
	{
	}

	public void Update () 
	{
		//Initial timer that fades the text out
		if(timer > 0)
			timer -= Time.deltaTime;

		Color fade = renderer.material.color;
		if(timer <= 0)
		{
			fade.a = 0;
		}
		else
		{
			// The alpha falls from 1 at three seconds left down to 0, so a timer of 15 stays
			// opaque for twelve seconds.
			fade.a = timer/3;
		}
		renderer.material.color = fade;
	}

	public void Main()
	{
		timer = 0;
	}
}
