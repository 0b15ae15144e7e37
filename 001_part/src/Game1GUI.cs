/*
 * Writes population, gold and distance onto three TextMesh children, with distance shown in whole
 * metres; Main finds the children by name.
 */
using UnityEngine;

[System.Serializable]
public class Game1GUI : MonoBehaviour
{
	public Transform textPop;
	public int textPopTimer;

	public Transform textGold;

	public Transform textDistance;



	public void Start()
	{

	}

	public void Update()
	{
		// Population is refreshed once every seven frames, because from 5 the timer counts down to
		// -1 over six frames before the update.
		if (textPopTimer < 0) // save framerate lol
		{
			textPop.GetComponent<TextMesh>().text = Game1Var.totalPop.ToString();
			textPopTimer = 5;
		}
		else textPopTimer --;

		textGold.GetComponent<TextMesh>().text = Game1Var.currGold.ToString();

		textDistance.GetComponent<TextMesh>().text = Game1Var.distanceTravelled.ToString("F0") + "m";
	}



	public void Main()
	{
		textPop = transform.Find("Text Population");
		textPopTimer = 5;
		textGold = transform.Find("Text Gold");
		textDistance = transform.Find("Text Distance");
	}
}
