/*
 * Shows the door object while the mouse is over this one, and on click plays the creak sound and
 * asks the main camera to fade to "secret2".
 */
using System;
using UnityEngine;

[Serializable]
public class Room1R : MonoBehaviour
{
	public GameObject creak;

	public GameObject door;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseEnter()
	{
		// door must be assigned, because it is used directly.
		door.active = true;
	}

	public virtual void OnMouseExit()
	{
		door.active = false;
	}

	public virtual void OnMouseUpAsButton()
	{
		creak.audio.Play();
		Camera.main.SendMessage("fadeOutLevel", "secret2");
	}

}
