/*
 * Prints a Chapter, assigned by ScriptCreator, one line at a time. Each advance key or click calls
 * Action, which prints the next line, turns the page, or loads nextLevel after the final line.
 * Every line goes both to the on-screen stack, growing downward, and to the backlog, whose lines
 * all shift upward; the backlog height is shared with Game3Controller for scrolling. A page with a
 * new CG fades through the overlay and blocks input until the coroutine prints its first line.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class PagePrinter : MonoBehaviour {
    public int pageCounter;
	public int lineCounter;
	public int lineStartHeight;
	public int lineRows;
	
    public Chapter currChapter;
	
	public string nextLevel;
	
	public GameObject text;
	public GameObject textLine;	
	
	public GameObject log;
	public GameObject logLine;
	
	public List <GameObject> logText;
	public int logStart;
	
	public int logHeight;
	
	public GameObject cgObject;
	public GameObject cgFade;
	
	public GameObject bgm;
	private float timer;
	private bool firstLine;
	
	private bool changingPage;
	
	public Game3Controller controlScript;
	
    void Start () {
		lineStartHeight=225;
		lineRows=0;
		timer=0;
		
		text=GameObject.Find("Text");
		textLine= Resources.Load("Text Line") as GameObject;
		
		log=GameObject.Find("Log");
		logLine= Resources.Load("Log Line") as GameObject;
		logText=new List<GameObject>();
		logStart=-180;
		
		logHeight=0;
		
		cgObject=GameObject.Find("CG");
		cgFade=GameObject.Find("CG Overlay");
		
		bgm=GameObject.Find("BGM");
		
		changingPage=false;
		
		controlScript=GameObject.Find("Controller3").GetComponent("Game3Controller") as Game3Controller;
    }
	

    void Update () {
		// The first line prints once more than 0.03 s has passed, so currChapter must already be
		// assigned by then.
		if (timer > 0.03 && !firstLine) {
		//Init
		NextLine();
		// The backlog starts hidden; Game3Controller.OpenLog shows it.
		log.active=false;
		firstLine=true;
		cgObject.guiTexture.texture=currChapter.pages[pageCounter].cg;
		cgFade.guiTexture.texture=currChapter.pages[pageCounter].cg;
		Debug.Log(currChapter.pages[pageCounter].bgm);
		bgm.SendMessage("ChangeMusic",currChapter.pages[pageCounter].bgm);
		}
		else { //Allows previous line to print first
		timer+=Time.deltaTime;
		}

			
		// Input advances only while the text view is showing, not the log, and no page change is
		// running.
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetMouseButtonDown(0) || Input.GetAxis("Mouse ScrollWheel") < 0) {
		if (text.active && !changingPage) {
			Action();
			}
		}
    }

    void Action() {
    // With 2 pages of 3 lines each, lineCounter 3 on page index 1 loads nextLevel, while
    // lineCounter 3 on page 0 calls NextPage.
    if (pageCounter == currChapter.pages.Count - 1 && lineCounter == currChapter.pages[pageCounter].lines.Count) {
		NextScene();
        }
     else if (lineCounter < currChapter.pages[pageCounter].lines.Count) {
        NextLine();
		}
	 else if (lineCounter >= currChapter.pages[pageCounter].lines.Count) {
         NextPage();
        }
        
    }
	
	void NextLine() {
		GameObject newLine=Instantiate(textLine, new Vector3(0.5f,0.5f,0f), Quaternion.identity) as GameObject;
		newLine.transform.parent=text.transform;
		newLine.guiText.pixelOffset=new Vector2(-300, lineStartHeight);
		newLine.guiText.text=BreakLine(currChapter.pages[pageCounter].lines[lineCounter], 90);
		
		GameObject newLogLine=Instantiate(logLine, new Vector3(0.5f,0.5f,0f), Quaternion.identity) as GameObject;
		newLogLine.transform.parent=log.transform;
		logText.Add(newLogLine);
		newLogLine.guiText.pixelOffset=new Vector2(-300, logStart);
		newLogLine.guiText.text=BreakLine(currChapter.pages[pageCounter].lines[lineCounter], 90);
		newLogLine.guiText.material.color=new Color(0.9f,0.9f,0.7f,0.8f);
		
		// The next line moves down 30 pixels plus 15 per extra wrapped row, using the lineRows
		// BreakLine just set; a line wrapped to 3 rows lowers it by 60.
		lineStartHeight-= 30 + (15 * lineRows);
		
		lineCounter++;
		// All log lines, the new one included, rise by the same step, so the backlog keeps the
		// text view's spacing with the newest line lowest.
		foreach (GameObject line in logText) {
		line.guiText.pixelOffset+=new Vector2(0, 30 + (15 * lineRows));
		}
		// The first line is left out of logHeight, because firstLine is still false when Update's
		// start-up call reaches here.
		if (firstLine) {
		logHeight+=30+(15 * lineRows);
		controlScript.logHeight=logHeight;
		}
	}
	
	void NextPage() {
	changingPage=true;
	controlScript.changing=true;
	
	// Only the on-screen lines are removed by tag; the backlog lines stay.
	GameObject[] textLines=GameObject.FindGameObjectsWithTag("Text Line");
	foreach (GameObject line in textLines) {
		Destroy(line);
	}
	
	lineCounter=0;
	lineStartHeight=225;
	
	pageCounter++;
	// A page without CG, or with the CG already shown, prints at once; a different CG starts a 1.5
	// s overlay fade and ChangePage swaps the textures.
	if (currChapter.pages[pageCounter].cg == null) {
	changingPage=false;
	controlScript.changing=false;
	NextLine();
	}
	else if (currChapter.pages[pageCounter].cg != cgObject.guiTexture.texture) {
		cgFade.SendMessage("Fade", 1.5f);
		StartCoroutine(ChangePage());	
	}
	else {
	changingPage=false;
	controlScript.changing=false;
	NextLine();	
	}
	
	// Music restarts only when the page's clip differs from the one loaded in the BGM audio
	// source.
	if (currChapter.pages[pageCounter].bgm != bgm.audio.clip) {
		if (currChapter.pages[pageCounter].bgm == null) {
		bgm.SendMessage("ChangeMusicN");
		}
		
		bgm.SendMessage("ChangeMusic",currChapter.pages[pageCounter].bgm);
	}
	}
	
	IEnumerator ChangePage () {
	// The 1.5 s overlay fade is opaque at 0.75 s, when the base CG is swapped beneath it; the
	// overlay's own texture changes at 1.5 s, when it is transparent again.
	yield return new WaitForSeconds (0.75f);

	cgObject.guiTexture.texture=currChapter.pages[pageCounter].cg;
	
	yield return new WaitForSeconds (0.75f);
	
	cgFade.guiTexture.texture=currChapter.pages[pageCounter].cg;
	
	changingPage=false;
	controlScript.changing=false;
	NextLine();
	}
	
	void NextScene() {
	Application.LoadLevel(nextLevel);
	}
	
	/// <summary>
	/// Greedy word wrap on spaces that sets lineRows to the number of breaks. Only the first row
	/// gets a leading space from joining onto the empty row, and Substring(1) drops it. With length
	/// 10, "aa bb cc dd" builds " aa bb cc"; adding "dd" makes 12 characters, so it breaks and
	/// returns "aa bb cc\ndd" with lineRows 1.
	/// </summary>
	public string BreakLine( string input, int length ) {
	
				lineRows=0;
				string[] words = input.Split(new string[] {" "}, System.StringSplitOptions.None);
				string finalString = string.Empty;
				string lineString = string.Empty;
					foreach (string word in words) {
					string currString = lineString + " " + word;
					if (currString.Length > length) {
					finalString = finalString + lineString + "\n";
					lineString=word;
					lineRows++;
					}
					else {
					lineString = currString;
					}
				}
				finalString+=lineString;
				return finalString.Substring(1, finalString.Length-1);
			}
			
}
