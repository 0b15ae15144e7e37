using UnityEngine;
using System.Collections.Generic;

//The script for controlling the overall unveil of the text on the SteamText text pieces (The Hunter's Mask)
public class SteamTextSpawner : MonoBehaviour
{
	public float timer;
	public int element;

	public List<string> textList;
	public GameObject BGM;

	public string[] stringList = new string[12];
	public float[] timeList = new float[12];
	public float timeFlutter;

	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;
	public GameObject text5;
	public GameObject box;
	public GameObject boxBig;
	public GameObject button;

	public void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}

	//Initialize and make the button invisible, as well as all the big popup box and the button itself
	public void Start () 
	{
		// Five blank entries pad the list so the indexes 0 to 4 used in Update exist before any
		// message arrives.
		for(int i = 0; i < 5; i++)
			textList.Add("");

		Color buttonColor = button.renderer.material.color;
		buttonColor.a = 0;
		button.renderer.material.color = buttonColor;
		SteamButton script = (SteamButton)button.GetComponent(typeof(SteamButton));
		script.box = boxBig;
		script.box2 = box;
		boxBig.active = false;
	}

	//Destroy if the user goes into the shop, so the text will carry over.
	public void OnLevelWasLoaded(int level)
	{
		// The object lives across scene loads and is removed only once a scene index of 12 or
		// above loads.
		if(level >= 12)
			Destroy(gameObject);
	}

	public void Update () 
	{
		timer += Time.deltaTime;

		//Every arrow added to the box is treated as a new element
		//These are fed in and added to the final block of text once the timer has expired
		//The timerFlutter is a random number that delays the loading of the next text piece for the next.
		if(element < 12 && timer > (timeList[element] + timeFlutter) * 1.5f)
		{
			//Dim the board
			Color buttonColor = button.renderer.material.color;
			buttonColor.a = 0.8f;
			button.renderer.material.color = buttonColor;
			box.active = true;

			//Dim the BGM a bit
			Camera.mainCamera.audio.volume = 0.4f;
			if(GameObject.FindGameObjectWithTag("BGM") != null)
			{
				BGM = GameObject.FindGameObjectWithTag("BGM");
				BGM.audio.volume = 0.4f;
			}

			//PLay a sound, kind of like a clacking of keys
			audio.Play();

			//Compose add time to string
			string temp = null;
			// Minutes below ten get a leading zero, so 9:05 shows as "[9:05]" and not "[9:5]".
			if(System.DateTime.Now.Minute < 10)
				temp = "[" + System.DateTime.Now.Hour + ":0" + System.DateTime.Now.Minute + "] " + stringList[element];
			else
				temp = "[" + System.DateTime.Now.Hour + ":" + System.DateTime.Now.Minute + "] " + stringList[element];
			// The stamped text is written back into the array, and that array is later handed to
			// the button.
			stringList[element] = temp;

			//Add text to list
			textList.Add(stringList[element]);
			// Removing the oldest entry keeps the list at five lines, matching the five text
			// objects.
			if(textList.Count >= 6)
			{
				textList.RemoveAt(0);
			}

			//New random timer flutter
			timeFlutter = (UnityEngine.Random.value - 0.5f) * 1;

			//Loop update text messages to thier next in list
			((TextMesh)text1.GetComponent(typeof(TextMesh))).text = textList[4];
			((TextMesh)text2.GetComponent(typeof(TextMesh))).text = textList[3];
			((TextMesh)text3.GetComponent(typeof(TextMesh))).text = textList[2];
			((TextMesh)text4.GetComponent(typeof(TextMesh))).text = textList[1];
			((TextMesh)text5.GetComponent(typeof(TextMesh))).text = textList[0];

			//Old timers carry over
			((SteamText)text5.GetComponent(typeof(SteamText))).timer = ((SteamText)text4.GetComponent(typeof(SteamText))).timer;
			((SteamText)text4.GetComponent(typeof(SteamText))).timer = ((SteamText)text3.GetComponent(typeof(SteamText))).timer;
			((SteamText)text3.GetComponent(typeof(SteamText))).timer = ((SteamText)text2.GetComponent(typeof(SteamText))).timer;
			((SteamText)text2.GetComponent(typeof(SteamText))).timer = ((SteamText)text1.GetComponent(typeof(SteamText))).timer;

			//Reset timer for next (This next timer is the reason the pieces "Flicker" in and out before they are final)
			((SteamText)text1.GetComponent(typeof(SteamText))).timer = 15;

			//Enlarge the box
			((SteamBox)box.GetComponent(typeof(SteamBox))).timer = 8;

			//Reset float timer and iterate element
			timer = 0;
			element++;
		}

		//When the whole block is added, constantly tell the script to make the button enabled.
		if(element >= 12 && timer > 10)
			Button();
	}

	//Enable the button
	public void Button()
	{
		SteamButton script = (SteamButton)button.GetComponent(typeof(SteamButton));
		// The button gets the time-stamped messages.
		script.stringList = stringList;
		script.on = true;
	}

	//Default message array
	public void Main()
	{
		timer = 0;
		element = 0;
		textList = new List<string>();

		stringList = new string[]{"lol", "you srtill playing that game", "still*",
			"lol you should come over >.>", "bored as hell", "ah fuckit I’m heading over",
			"catch", "lol before I forget", "do you know about the hack>",
			"in the shop, press the carrot 4 times", "saw it on a forum", "catch"};
		// The two arrays must each hold twelve entries, because Update indexes up to element 11.
		timeList = new float[]{8, 4, 2, 6, 2.5f, 5, 2, 4, 3.5f, 3, 3, 2};
		timeFlutter = (UnityEngine.Random.value - 0.5f) * 1;

		// The numbering is reversed: text1 is the newest line, found as "Steam Text 5".
		text1 = GameObject.Find("Steam Text 5");
		text2 = GameObject.Find("Steam Text 4");
		text3 = GameObject.Find("Steam Text 3");
		text4 = GameObject.Find("Steam Text 2");
		text5 = GameObject.Find("Steam Text 1");
		box = GameObject.Find("Box");
		boxBig = GameObject.Find("Box Big");
		button = GameObject.Find("Steam Button");
	}
}
