using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GlitchBase : MonoBehaviour
{
	[NonSerialized]
	public static float glitchIntensity;

	public float xPos;
	public float yPos;
	public float stretchMax;
	public float speed;
	public float timer;

	public virtual void Start()
	{
		// The parent is moved 12 units left once and then drifts right at 0.35 units per second,
		// so it takes about 34 s to return.
		float x = ((Component) ((Component) this).transform.parent).transform.position.x - 12;
		Vector3 position = ((Component) ((Component) this).transform.parent).transform.position;
		float position1;
		position.x = position1 = x;
		Vector3 position2;
		((Component) ((Component) this).transform.parent).transform.position = position2 = position;
		// Shake offsets around these resting local coordinates.
		xPos = ((Component) this).transform.localPosition.x;
		yPos = ((Component) this).transform.localPosition.y;
		timer = UnityEngine.Random.value * 5;
		// BobDown and BobUp schedule each other every 0.7 s, lowering and raising the parent 0.77
		// units. The cycle starts by moving it down.
		BobDown();
	}

	public virtual void Update()
	{
		float x = ((Component) ((Component) this).transform.parent).transform.position.x + Time.deltaTime * 0.35f;
		Vector3 position = ((Component) ((Component) this).transform.parent).transform.position;
		float position1;
		position.x = position1 = x;
		Vector3 position2;
		((Component) ((Component) this).transform.parent).transform.position = position2 = position;
	}

	public virtual void Shake()
	{
		// Each axis lands within ±0.05 of the stored rest position.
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

	public virtual void BobUp()
	{
		float x = ((Component) ((Component) this).transform.parent).transform.position.y + 0.77f;
		Vector3 position = ((Component) ((Component) this).transform.parent).transform.position;
		float position1;
		position.y = position1 = x;
		Vector3 position2;
		((Component) ((Component) this).transform.parent).transform.position = position2 = position;
		Invoke("BobDown", 0.7f);
	}

	public virtual void BobDown()
	{
		float x = ((Component) ((Component) this).transform.parent).transform.position.y - 0.77f;
		Vector3 position = ((Component) ((Component) this).transform.parent).transform.position;
		float position1;
		position.y = position1 = x;
		Vector3 position2;
		((Component) ((Component) this).transform.parent).transform.position = position2 = position;
		Invoke("BobUp", 0.7f);
	}

	public virtual void OnMouseOver()
	{
		Debug.Log("YO");
	}

	public virtual void Main()
	{
		// glitchIntensity is static, so every GlitchBase shares one value.
		glitchIntensity = 0;
	}

}
