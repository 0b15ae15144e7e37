using UnityEngine;

//The Script for the "OK" button on the first intro (All of The Bat)
public class TutorialButtonOK : MonoBehaviour 
{
	public void Press()
	{
		// The flag is static, so it reaches the controller with no reference to it.
		TypeTextController.pressed = true;
	}

	public void Update () 
	{
	
	}

	public void Main()
	{
	}
}
