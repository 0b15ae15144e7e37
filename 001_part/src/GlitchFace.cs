/*
 * Stretches its object along local z at a steady rate until it reaches stretchMax, then snaps back
 * to a random short length with a new random speed and limit, which repeats as a sawtooth.
 * Reposition runs every frame after the scale update.
 */
using System;
using UnityEngine;

[Serializable]
public class GlitchFace : MonoBehaviour
{
	public float xPos;
	public float yPos;
	public float stretchMax;
	public float speed;
	public float timer;

	public virtual void Start()
	{
		xPos = transform.localPosition.x;
		yPos = transform.localPosition.y;
	}

	public virtual void Update()
	{
		// If stretchMax is still 0, the first frame goes straight to Stretch, which sets speed and
		// stretchMax.
		if (!(transform.localScale.z >= stretchMax)) {
			Vector3 localScale = transform.localScale;
			// The z scale grows by 0.2 × speed per second; from 0.3 to a limit of 0.45 at speed 1
			// this takes 0.75 s.
			localScale.z = localScale.z + 0.2f * speed * Time.deltaTime;
			transform.localScale = localScale;
		} else {
			Stretch();
		}
		Reposition();
	}

	public virtual void Stretch()
	{
		Vector3 localScale = transform.localScale;
		// The reset length 0.28–0.35 is at or below the smallest possible limit of 0.33, so there
		// is almost always something left to grow.
		localScale.z = UnityEngine.Random.Range(0.28f, 0.35f);
		transform.localScale = localScale;
		speed = UnityEngine.Random.Range(0.75f, 1.2f);
		stretchMax = UnityEngine.Random.Range(0.33f, 0.5f);
	}

	public virtual void Shake()
	{
		Vector3 localPosition = transform.localPosition;
		// Offsets stay within ±0.05 of the position cached in Start.
		localPosition.x = xPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		transform.localPosition = localPosition;
		localPosition.y = yPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		transform.localPosition = localPosition;
	}

	public virtual void Reposition()
	{
	}

	public virtual void Main()
	{
	}

}
