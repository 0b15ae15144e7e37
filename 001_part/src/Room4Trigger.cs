/*
 * Turns the lighted object on after the mouse enters and off after it leaves, playing the sound
 * both times. A positive book value, set by Room4Book, blocks both actions.
 */
using System;
using UnityEngine;

[Serializable]
public class Room4Trigger : MonoBehaviour
{
	public GameObject lighted;

	public float book;

	public virtual void Update()
	{
		// The value drops by one second per second and can end just below zero, which also counts
		// as expired.
		if (!(book <= 0)) {
			book -= Time.deltaTime;
		}
	}

	public virtual void OnMouseEnter()
	{
		// Open checks book only when this delayed call runs, so a book hover that starts before
		// then still blocks it.
		Invoke("Open", 0.01f);
	}

	public virtual void OnMouseExit()
	{
		Invoke("Close", 0.03f);
	}

	public virtual void Open()
	{
		if (!(book > 0)) {
			audio.Play();
			lighted.active = true;
		}
	}

	public virtual void Close()
	{
		if (!(book > 0)) {
			audio.Play();
			lighted.active = false;
		}
	}

}
