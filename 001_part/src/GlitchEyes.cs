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
		xPos = ((Component) this).transform.localPosition.x;
		yPos = ((Component) this).transform.localPosition.y;
		xSca = ((Component) this).transform.localScale.x;
		zSca = ((Component) this).transform.localScale.z;
		// The first position timer is random from 0 to 5 s so copies fall out of step. timer2
		// starts at zero, so the size check runs on the first frame.
		timer = UnityEngine.Random.value * 5;
	}

	public virtual void Update()
	{
		// On each expiry there is a 50% chance to act, and the next wait is 0 to 1 s. Position and
		// size use separate timers.
		if (!(timer <= 0)) {
			timer -= Time.deltaTime;
		} else {
			if (!(UnityEngine.Random.value >= 0.5f)) {
				Jitter();
			}
			timer = UnityEngine.Random.value;
		}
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
		// The eye lands within ±magnitude of its start on x and y. For example, a magnitude of 0.2
		// gives a 0.4-wide box.
		float x = UnityEngine.Random.Range(xPos - magnitude, xPos + magnitude);
		Vector3 localPosition = ((Component) this).transform.localPosition;
		float x1;
		Vector3 localPosition1;
		float y;
		localPosition.x = y = x;
		Vector3 localPosition2;
		((Component) this).transform.localPosition = localPosition2 = localPosition;
		x1 = UnityEngine.Random.Range(yPos - magnitude, yPos + magnitude);
		localPosition1 = ((Component) this).transform.localPosition;
		float y1;
		localPosition1.y = y1 = x1;
		Vector3 localPosition3;
		((Component) this).transform.localPosition = localPosition3 = localPosition1;
	}

	public virtual void SizeJitter()
	{
		float jitter;
		jitter = default(float);
		// One shared factor from 0.8 to 1.3 keeps x and z scaling together. A separate factor from
		// 0.9 to 1.15 per axis skews them, so the total range is 0.72 to 1.495 of the start size.
		jitter = UnityEngine.Random.Range(0.8f, 1.3f);
		float x = xSca * jitter * UnityEngine.Random.Range(0.9f, 1.15f);
		Vector3 localScale = ((Component) this).transform.localScale;
		float x1;
		Vector3 localScale1;
		float y;
		localScale.x = y = x;
		Vector3 localScale2;
		((Component) this).transform.localScale = localScale2 = localScale;
		x1 = zSca * jitter * UnityEngine.Random.Range(0.9f, 1.15f);
		localScale1 = ((Component) this).transform.localScale;
		float z;
		localScale1.z = z = x1;
		Vector3 localScale3;
		((Component) this).transform.localScale = localScale3 = localScale1;
	}

	public virtual void Shake()
	{
		// Offsets are measured from the start position and stay within ±0.05.
		float x = xPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		Vector3 localPosition = ((Component) this).transform.localPosition;
		float x1;
		Vector3 localPosition1;
		float y;
		localPosition.x = y = x;
		Vector3 localPosition2;
		((Component) this).transform.localPosition = localPosition2 = localPosition;
		x1 = yPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		localPosition1 = ((Component) this).transform.localPosition;
		float y1;
		localPosition1.y = y1 = x1;
		Vector3 localPosition3;
		((Component) this).transform.localPosition = localPosition3 = localPosition1;
	}

	public virtual void Main()
	{
		magnitude = 0.2f;
		magnitude2 = 0.6f;
	}

}
