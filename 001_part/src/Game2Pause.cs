using UnityEngine;

//Escape pauses and resumes a first-person level; Game2PauseC on this object freezes and frees the player
public class Game2Pause : MonoBehaviour
{
	public static bool paused;

	public void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			paused = !paused;
			if(paused)
				SendMessage("Pause");
			else
				SendMessage("Resume");
		}
	}

	public void Main()
	{
		paused = false;
	}
}
