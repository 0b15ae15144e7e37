/*
 * Turns its material into a flickering screen. It starts black, and after 1 s it loops: a random
 * scene texture with quiet audio for 1.4 s, then black with full audio for 0.6 s.
 */
using System;
using UnityEngine;

[Serializable]
public class Room3Screen : MonoBehaviour
{
	public Texture2D[] scenes;
	public Texture2D blackT;

	public virtual void Start()
	{
		renderer.material.mainTexture = blackT;
		// TurnOn and TurnOff schedule each other, so this one Invoke starts a loop that lasts 2 s
		// per cycle.
		Invoke("TurnOn", 1);
	}

	public virtual void TurnOn()
	{
		// scenes needs at least one texture; Range(0, Length) picks an index from 0 to Length−1.
		renderer.material.mainTexture = scenes[UnityEngine.Random.Range(0, scenes.Length)];
		// The audio is quiet while a scene shows and loud during black.
		audio.volume = 0.1f;
		Invoke("TurnOff", 1.4f);
	}

	public virtual void TurnOff()
	{
		renderer.material.mainTexture = blackT;
		audio.volume = 1;
		Invoke("TurnOn", 0.6f);
	}

}
