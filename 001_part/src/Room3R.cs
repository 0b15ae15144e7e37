/*
 * On click, asks the main camera to fade to "secret4".
 */
using System;
using UnityEngine;

[Serializable]
public class Room3R : MonoBehaviour
{
	public virtual void OnMouseUpAsButton()
	{
		Camera.main.SendMessage("fadeOutLevel", "secret4");
	}

}
