/*
 * On click, asks the main camera to fade to "secret1".
 */
using System;
using UnityEngine;

[Serializable]
public class Room2L : MonoBehaviour
{
	public virtual void OnMouseUpAsButton()
	{
		Camera.main.SendMessage("fadeOutLevel", "secret1");
	}

}
