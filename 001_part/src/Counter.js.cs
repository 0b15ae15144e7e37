/*
 * Each click on this object adds one to Game1SaveData.rounds, and Game1SaveData.Update acts once
 * it reaches three.
 */
using System;
using UnityEngine;

[Serializable]
public class Counter : MonoBehaviour {
	public void Start () {
	}

	public void Update () {
	}

	public void OnMouseDown () {
		Game1SaveData.rounds++;
	}

	public void Main () {
	}
}
