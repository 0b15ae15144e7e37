/*
 * Makes its parent swing on the z axis for a short time after the mouse enters, then turns it back
 * toward upright; shakeCounter sets how strong the swing is and how long it lasts.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorShake : MonoBehaviour
{
	public float shakeCounter;

	public virtual void Start()
	{
		shakeCounter = 0;
	}

	public virtual void Update()
	{
		// Shake runs before the counter is checked, so the last frame of a shake still uses a
		// near-zero or slightly negative amount.
		Shake(shakeCounter);
		if (!(shakeCounter > 0)) {
			shakeCounter = 0;
			// With no shake active, the parent turns back toward zero rotation by at most 0.1
			// degrees per frame.
			transform.parent.rotation = Quaternion.RotateTowards(transform.parent.rotation, Quaternion.Euler(0, 0, 0), 0.1f);
		} else {
			// The counter drops 0.02 per frame, so 0.75 lasts about 38 frames no matter the frame
			// rate.
			shakeCounter -= 0.02f;
		}
	}

	public virtual void Shake( float amount )
	{
		float spd = 30.0f;
		// Rotate adds to the current rotation every frame, so the parent swings back and forth
		// instead of sitting at one angle; at 30 rad/s one swing takes about 0.21 s.
		float moves = amount * Mathf.Sin(Time.time * spd);
		transform.parent.Rotate(new Vector3(0, 0, moves));
	}

	public virtual void OnMouseEnter()
	{
		audio.Play();
		// Entering again while a shake is running sets the strength back to full.
		shakeCounter = 0.75f;
	}

}
