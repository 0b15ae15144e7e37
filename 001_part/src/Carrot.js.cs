/*
 * Counts clicks made without the pointer leaving this object; the fourth click fires a one-time
 * effect chosen by ball.
 */
using System;
using UnityEngine;

[Serializable]
public class Carrot : MonoBehaviour {
	public int counter;
	public bool ball;
	public bool triggered;
	public void Start () {
	}

	public void Update () {
		// OnMouseExit zeroes counter, so all four clicks must land in one hover; triggered stops
		// the effect from repeating on later frames.
		if (counter >= 4) {
			if (!triggered) {
				if (ball) {
					Ball ();
				} else {
					// The exit button's collider is disabled at once so it cannot be clicked
					// during the two-second wait before Glitch.
					Invoke ("Glitch", 2);
					GameObject.Find ("Exit Button").collider.enabled = false;
				}
				triggered = true;
			}
		}
	}

	public void OnMouseDown () {
		counter++;
	}

	public void OnMouseExit () {
		counter = 0;
	}

	public void Glitch () {
		Instantiate (Resources.Load ("Camera Screen Out Pre"), new Vector3 (0, 0, - 20), transform.rotation);
		Destroy (GameObject.FindGameObjectWithTag ("Steam"));
		Destroy (gameObject);
	}

	public void Ball () {
		// Only the first call plays the sound and clears the shared door flag.
		if (Game1SaveData.secretDoorLocked) {
			audio.Play ();
			Game1SaveData.secretDoorLocked = false;
		}
	}

	public void Main () {
		counter = 0;
	}
}
