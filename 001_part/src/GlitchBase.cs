/*
 * Moves its parent 12 units left at start and then drifts it right at 0.35 units per second, while
 * BobUp and BobDown call each other through Invoke to lift and lower the parent by 0.77 every 0.7
 * s. xPos and yPos hold the starting local position, which Shake jitters around. The static
 * glitchIntensity is one value shared by all instances.
 */
using System;
using UnityEngine;

[Serializable]
public class GlitchBase : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every GlitchBase and kept out of serialization.
	/// </summary>
	[NonSerialized]
	public static float glitchIntensity;

	public float xPos;
	public float yPos;
	public float stretchMax;
	public float speed;
	public float timer;

	public virtual void Start()
	{
		Vector3 position = transform.parent.position;
		position.x = position.x - 12;
		transform.parent.position = position;
		xPos = transform.localPosition.x;
		yPos = transform.localPosition.y;
		timer = UnityEngine.Random.value * 5;
		// Lowering first means the parent sits 0.77 below its start during down phases and returns
		// to its start during up phases.
		BobDown();
	}

	public virtual void Update()
	{
		Vector3 position = transform.parent.position;
		// At 0.35 units per second, the 12-unit offset from Start is gone after about 34 seconds;
		// after that the parent keeps moving right.
		position.x = position.x + Time.deltaTime * 0.35f;
		transform.parent.position = position;
	}

	public virtual void Shake()
	{
		Vector3 localPosition = transform.localPosition;
		// Each axis gets a random offset of up to ±0.05 around the cached position, so repeated
		// shakes never add up.
		localPosition.x = xPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		transform.localPosition = localPosition;
		localPosition.y = yPos + (UnityEngine.Random.value - 0.5f) * 0.1f;
		transform.localPosition = localPosition;
	}

	public virtual void BobUp()
	{
		Vector3 position = transform.parent.position;
		position.y = position.y + 0.77f;
		transform.parent.position = position;
		// Each call schedules the other one, so one BobDown call keeps the loop going for as long
		// as the object lives.
		Invoke("BobDown", 0.7f);
	}

	public virtual void BobDown()
	{
		Vector3 position = transform.parent.position;
		position.y = position.y - 0.77f;
		transform.parent.position = position;
		Invoke("BobUp", 0.7f);
	}

	public virtual void OnMouseOver()
	{
		Debug.Log("YO");
	}

	public virtual void Main()
	{
		// Sets the shared static value, so it changes what every instance sees.
		glitchIntensity = 0;
	}

}
