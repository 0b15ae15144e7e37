/*
 * Switches between the story text view and a scrollable backlog. Each toggle makes the CG Overlay
 * fade for 0.4 s and swaps the views 0.2 s later, at the fade's opaque midpoint. working blocks
 * input while a swap is pending, and changing, set by PagePrinter, blocks it during page changes.
 */
using UnityEngine;

public class Game3Controller : MonoBehaviour {
public bool inLog;

public GameObject log;
public GameObject[] logText;
public GameObject logBox;

public GameObject text;
public GameObject textBox;

public GameObject overlay;

public bool working;

public int logHeight;
public int scrollHeight;
public float currScroll;

public bool changing;

	// Use this for initialization
	void Start () {
	inLog=false;
	working=false;
	
	log=GameObject.Find("Log");
	logBox=GameObject.Find("Log Box");
	
	text=GameObject.Find("Text");
	textBox=GameObject.Find("Text Box");
	
	overlay=GameObject.Find ("CG Overlay");
	
	currScroll=0;
	
	logBox.active=false;
	
	changing=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	if (!working && !changing) {
	
	if ((Input.GetMouseButtonDown(1) || Input.GetAxis("Mouse ScrollWheel") > 0) && !inLog) {
		overlay.SendMessage("Fade", 0.4f);
		working=true;
		Invoke("OpenLog", 0.2f);
	}
	else if (Input.GetMouseButtonDown(1) || Input.GetAxis("Mouse ScrollWheel") < 0 && currScroll <= 0) {
	if (inLog) {
		overlay.SendMessage("Fade", 0.4f);
		working=true;
		Invoke("CloseLog", 0.2f);
	}
	}
	}
	
	// Scrolling is enabled only once the log is taller than 400 pixels; PagePrinter writes
	// logHeight.
	if (inLog && logHeight > 400) {
	Scroll();
	}
	
	}
	
	void OpenLog () {
		// Scrolling may go up to 350 pixels short of the full log height.
		scrollHeight=logHeight-350;
		text.active=false;
		textBox.active=false;
		log.active=true;
		logBox.active=true;
		logText=GameObject.FindGameObjectsWithTag("Log Line");
		inLog=true;
		working=false;
		
		
	}
	
	void CloseLog () {
		foreach (GameObject line in logText) {
		// Undoes the accumulated scroll, so the lines start at their unscrolled offsets the next
		// time the log opens.
		line.guiText.pixelOffset+=new Vector2(0, currScroll);
		}
		currScroll=0;
		text.active=true;
		textBox.active=true;
		log.active=false;
		logBox.active=false;
		inLog=false;
		working=false;
	}
	
	void Scroll() {
	float scrollMod=200.0f*Input.GetAxis("Mouse ScrollWheel");
	if ((currScroll < scrollHeight && scrollMod > 0) || (currScroll > 0 && scrollMod < 0)) {
		currScroll+=scrollMod;
		Vector2 scroll = new Vector2(0, scrollMod);
		foreach (GameObject line in logText) {
			line.guiText.pixelOffset-=scroll;
		}
	}
	}
}
