/*
 * Writes the current distance goal, Game1SaveData.nextDistance followed by "m", into the TextMesh
 * on other, once at start.
 */
using System;
using UnityEngine;

[Serializable]
public class BreachText : MonoBehaviour {
	public GameObject other;
	public void Start () {
		((TextMesh)other.GetComponent (typeof(TextMesh))).text = Game1SaveData.nextDistance.ToString () + "m";
	}

	public void Update () {
	}

	public void Main () {
	}
}
