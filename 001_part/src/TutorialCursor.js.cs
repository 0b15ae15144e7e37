using System;
using UnityEngine;

[Serializable]
public class TutorialCursor : MonoBehaviour {
	public float scale;
	/// <summary>
	/// Pulses the cursor between 1.2 and 1.6 scale by flipping the target every 0.33 s while Update
	/// eases toward it.
	/// </summary>
	public void Start () {
		scale = 1.2f;
		InvokeRepeating ("ReverseScale", 0, 0.33f);
	}

	public void Update () {
		// A 4% step per frame means the pulse never fully reaches its target before it flips.
		float tempX = Mathf.Lerp (this.transform.localScale.x, scale, 0.04f);
		Vector3 localScale = this.transform.localScale;
		localScale.x = tempX;
		this.transform.localScale = localScale;
		float tempY = Mathf.Lerp (this.transform.localScale.y, scale, 0.04f);
		localScale = this.transform.localScale;
		localScale.y = tempY;
		this.transform.localScale = localScale;
	}

	public void ReverseScale () {
		// Anything at or below 1.3 flips to 1.6, and anything above flips to 1.2.
		if (!(scale > 1.3f)) {
			scale = 1.6f;
		} else {
			if (!(scale < 1.3f)) {
				scale = 1.2f;
			}
		}
	}

	public void Main () {
	}
}
