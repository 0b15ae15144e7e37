/*
 * Pulses the cursor: every 0.33 seconds the target scale flips between 1.2 and 1.6, and Update
 * eases x and y toward it.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialCursor : MonoBehaviour {
	public float scale;
	public void Start () {
		scale = 1.2f;
		InvokeRepeating ("ReverseScale", 0, 0.33f);
	}

	public void Update () {
		Vector3 localScale = this.transform.localScale;
		// Each frame covers 4% of the gap; going from 1.2 toward 1.6, the first step gives 1.216.
		localScale.x = Mathf.Lerp (localScale.x, scale, 0.04f);
		localScale.y = Mathf.Lerp (localScale.y, scale, 0.04f);
		this.transform.localScale = localScale;
	}

	public void ReverseScale () {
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
