/*
 * Twitches its object by chance: two countdown timers each fire about once a second, and each time
 * a timer runs out there is a 50% chance of a random position jump (Jitter) or a random x/z scale
 * change (SizeJitter). Start caches the original position and scale, and every change is measured
 * from those cached values, so the object never drifts away. timer starts at a random 0–5 s.
 * timer2 starts at its serialized value, which is usually 0, so a size roll can happen on the
 * first frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GlitchEyes : MonoBehaviour
{
	public float xPos;
	public float yPos;
	public float xSca;
	public float zSca;
	public float magnitude;
	public float magnitude2;
	public float timer;
	public float timer2;

	public virtual void Start()
	{
		xPos = transform.localPosition.x;
		yPos = transform.localPosition.y;
		xSca = transform.localScale.x;
		zSca = transform.localScale.z;
		timer = UnityEngine.Random.value * 5;
	}

	public virtual void Update()
	{
		// When the timer runs out, it is set again to a random 0–1 s whether or not the jitter
		// happens.
		if (!(timer <= 0)) {
			timer -= Time.deltaTime;
		} else {
			if (!(UnityEngine.Random.value >= 0.5f)) {
				Jitter();
			}
			timer = UnityEngine.Random.value;
		}
		// This runs apart from the first timer, so position and size changes are not in step.
		if (!(timer2 <= 0)) {
			timer2 -= Time.deltaTime;
		} else {
			if (!(UnityEngine.Random.value >= 0.5f)) {
				SizeJitter();
			}
			timer2 = UnityEngine.Random.value;
		}
	}

	public virtual void Jitter()
	{
		Vector3 localPosition = transform.localPosition;
		// The new position lies anywhere within ±magnitude of the cached one; with magnitude 0.2
		// and xPos 1 that is 0.8 to 1.2.
		localPosition.x = UnityEngine.Random.Range(xPos - magnitude, xPos + magnitude);
		transform.localPosition = localPosition;
		localPosition.y = UnityEngine.Random.Range(yPos - magnitude, yPos + magnitude);
		transform.localPosition = localPosition;
	}

	public virtual void SizeJitter()
	{
		// One shared factor keeps x and z close to each other, and each axis then gets its own
		// 0.9–1.15 factor. Together they give 0.72 to about 1.5 times the cached scale. The y
		// scale is not changed.
		float jitter = UnityEngine.Random.Range(0.8f, 1.3f);
		Vector3 localScale = transform.localScale;
		localScale.x = xSca * jitter * UnityEngine.Random.Range(0.9f, 1.15f);
		transform.localScale = localScale;
		localScale.z = zSca * jitter * UnityEngine.Random.Range(0.9f, 1.15f);
		transform.localScale = localScale;
	}

	public virtual void Shake()
	{
		Vector3 localPosition = transform.localPosition;
		// Offsets stay within ±0.05 of the cached position, which is much smaller than Jitter's
		// range.
		localPosition.x = xPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		transform.localPosition = localPosition;
		localPosition.y = yPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
		// Gives the default jump size used by Jitter.
		magnitude = 0.2f;
		magnitude2 = 0.6f;
	}

}
