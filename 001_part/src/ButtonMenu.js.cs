/*
 * Loads the scene whose name is stored in level whenever Press is called.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonMenu : MonoBehaviour {
	public string level;
	public void Press () {
		Application.LoadLevel (level);
	}

	public void Main () {
	}
}
