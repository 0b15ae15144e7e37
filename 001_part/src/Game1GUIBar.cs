/*
 * Eases a bar's depth scale and height toward the current gauge, closing 20% of the gap each
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class Game1GUIBar : MonoBehaviour
{
	public float yMax;
	public float yMin;



	public void Start()
	{

	}

	public void Update()
	{
		if (Game1Var.gauge > 0)
		{
		float newScale = Mathf.Lerp(transform.localScale.z, 21 * Game1Var.gauge / 100, 0.2f);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, newScale);
		}
		else
		{
		float newScale2 = Mathf.Lerp(transform.localScale.z, 0, 0.2f);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, newScale2);
		}
		// A gauge of 50 targets a height of about -9.27 and a depth of 10.5. Lerp clamps its
		// fraction, so above 100 the height stops at yMax while the depth keeps growing.
		float newPos = Mathf.Lerp(transform.localPosition.y, Mathf.Lerp(yMin, yMax, Game1Var.gauge / 100), 0.2f);
		transform.localPosition = new Vector3(transform.localPosition.x, newPos, transform.localPosition.z);
	}



	public void Main()
	{
		yMax = -4.815f;
		yMin = -13.72f;
	}
}
