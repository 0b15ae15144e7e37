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
		xPos = ((Component) this).transform.localPosition.x;
		yPos = ((Component) this).transform.localPosition.y;
	}

	public virtual void Update()
	{
		float z;
		Vector3 localScale;
		// The z scale grows by 0.2 times speed per second until it reaches stretchMax. For
		// example, going from 0.3 to 0.45 at speed 1 takes 0.75 s.
		if (!(((Component) this).transform.localScale.z >= stretchMax)) {
			z = ((Component) this).transform.localScale.z + 0.2f * speed * Time.deltaTime;
			localScale = ((Component) this).transform.localScale;
			float z1;
			localScale.z = z1 = z;
			Vector3 localScale1;
			((Component) this).transform.localScale = localScale1 = localScale;
		} else {
			Stretch();
		}
		Reposition();
	}

	public virtual void Stretch()
	{
		// The reset scale, from 0.28 to 0.35, can exceed a new stretchMax from 0.33 to 0.5. In
		// that case the next frame resets again.
		float z = UnityEngine.Random.Range(0.28f, 0.35f);
		Vector3 localScale = ((Component) this).transform.localScale;
		float z1;
		localScale.z = z1 = z;
		Vector3 localScale1;
		((Component) this).transform.localScale = localScale1 = localScale;
		speed = UnityEngine.Random.Range(0.75f, 1.2f);
		stretchMax = UnityEngine.Random.Range(0.33f, 0.5f);
	}

	public virtual void Shake()
	{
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

	public virtual void Reposition()
	{
	}

	public virtual void Main()
	{
	}

}
