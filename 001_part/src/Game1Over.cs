/*
 * Ends the run. Once Game1Var flags game over, it fades the camera and waits half a second, then
 * copies gold, distance, houses invaded and the population list into the save data and loads the
 * gameOver scene. It also raises the flag itself once total population reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class Game1Over : MonoBehaviour
{
public Game1Var scriptVar;
public Game1SaveData scriptSave;

public float deathWait;
public float deathWait2;

public void Start()
{

}

public void Update()
{
	if (Game1Var.isGameOver)
	{
		// Sent every frame while the flag is set, until the delay runs out.
		Camera.main.SendMessage("fadeOut", 1);
		if (deathWait > 0) deathWait -= Time.deltaTime;
		else
		{
			Game1SaveData.lastGold = Game1Var.currGold;
			Game1SaveData.lastDistance = Game1Var.distanceTravelled;
			Game1SaveData.housesInvaded = Game1Var.housesInvaded;

			scriptSave.popList = scriptVar.popList;

			Application.LoadLevel("gameOver");

			// Clearing the flag and restoring the delay after the load call means the transition
			// runs only once per game over.
			Game1Var.isGameOver = false;
			deathWait = 0.5f;
			Camera.main.SendMessage("fadeIn", 1);
		}
	}
	// No death check runs during the first second; after that, a totalPop of zero or less raises
	// game over on every frame.
	if (deathWait2 > 0) deathWait2 -= Time.deltaTime;
	else death();

	// With the debugger flag on, the d key appends 18 sample populations and forces the end
	// screen.
	if (Input.GetKeyDown("d") && Game1SaveData.debugger)
	{
	scriptVar.popList.Add(20);
	scriptVar.popList.Add(70);
	scriptVar.popList.Add(400);
	scriptVar.popList.Add(300);
	scriptVar.popList.Add(80);
	scriptVar.popList.Add(100);
	scriptVar.popList.Add(20);
	scriptVar.popList.Add(70);
	scriptVar.popList.Add(400);
	scriptVar.popList.Add(300);
	scriptVar.popList.Add(80);
	scriptVar.popList.Add(100);
	scriptVar.popList.Add(20);
	scriptVar.popList.Add(70);
	scriptVar.popList.Add(400);
	scriptVar.popList.Add(300);
	scriptVar.popList.Add(80);
	scriptVar.popList.Add(100);
	Game1Var.isGameOver = true;
	}
}

public void death()
{
	if (Game1Var.totalPop <= 0) Game1Var.isGameOver = true;
}

public void Main()
{
	scriptVar = GameObject.Find("Controller1").GetComponent<Game1Var>();
	scriptSave = GameObject.Find("Game 1 Save").GetComponent<Game1SaveData>();
	deathWait = 0.5f;
	deathWait2 = 1;
}
}
