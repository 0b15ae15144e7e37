using UnityEngine;

//The script that triggers the intro text callouts (All of The Bat)
public class TypeTextController : MonoBehaviour 
{
	public GameObject[] texts;
	public int count;
	public static bool pressed;
	public float timer;
	public float timer2;
	public float[] timerCounts;
	public float[] timerCounts2;
	public GameObject[] buttons;
	public GameObject button2;

	public void Start () 
	{
		//Reset numbers
		count = 0;
		timer = 0;
		timer2 = 0;

		//Make buttons invisible and wait for text callouts
		foreach(GameObject button in buttons)
			button.active = false;
		button2.active = false;
	}

	public void Update () 
	{
		//Each text object is told to start typing through a StartType message
		if(pressed == false)
		{
			timer += Time.deltaTime;

			//Iterate through the array of times to type on the time stamp to make things more interesting
			if(count < 4 && timer > timerCounts[count])
			{
				texts[count].SendMessage("StartType");
				count++;
			}

			//Enable buttons
			if(timer >= 10)
			{
				foreach(GameObject button in buttons)
					button.active = true;
			}
		}
		//The same, but after the button press
		else if(pressed == true)
		{
			foreach(GameObject button in buttons)
				button.active = false;
			for(int i = 0; i < 4; i++)
				texts[i].active = false;

			timer2 += Time.deltaTime;
			// The second phase starts with count at 4, which relies on all four first texts having
			// started; otherwise the index count-4 is negative.
			if(count < 8 && timer2 > timerCounts2[count-4])
			{
				texts[count].SendMessage("StartType");
				count++;
			}

			// The continue button appears nine seconds after the press, however many texts have
			// typed.
			if(timer2 >= 9)
				button2.active = true;
		}
	}

	public void Main()
	{
		pressed = false;
	}
}
