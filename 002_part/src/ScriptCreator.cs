/*
 * Parses rawString into a Chapter on the first Update and gives it to the PagePrinter on the same
 * object. GenerateScript splits the text into pages on "NEWPAGE: ". Each page holds a CG name
 * before ".CG ", a BGM name before ".BGM" and then its lines. The picture and clip are loaded from
 * Resources under "CG" and "BGM" plus those names. Blank lines are dropped.
 */
using UnityEngine;

public class ScriptCreator : MonoBehaviour {
	
	bool init;
	
	public string temp;
	
	public System.Collections.Generic.List<string> temp2;
	public string rawString;
	
	public Chapter chapter;
	
	void Awake () {
		
	}
	
	void Start () {
	chapter=null;
	}
	
	
	void Update () {
	if (!init) {
	chapter=GenerateScript(rawString);
	PagePrinter p=gameObject.GetComponent("PagePrinter") as PagePrinter;
	p.currChapter=chapter;
	// rawPages[1] exists only if rawString contains "NEWPAGE: " at least once.
	temp=chapter.rawPages[1];
	init=true;
	}
	
	}
	
	public Chapter GenerateScript(string input) {
	Chapter result= new Chapter();
	string[] rawPages = input.Split(new string[] {"NEWPAGE: "}, System.StringSplitOptions.None);
	//--Preset--
	result.rawPages=rawPages;
	result.pages=new System.Collections.Generic.List<Page>();
	
	
     foreach (string rawPage in rawPages) {
	 // The text before the first marker is empty when the script begins with one, and is skipped.
	 if (rawPage == string.Empty) { 
	 continue;
	 }
	 Page page= new Page();
//Get CG & BGM
	string cgName = rawPage.Split(new string[] {".CG "}, System.StringSplitOptions.None)[0];
	string rest = rawPage.Split(new string[] {".CG "}, System.StringSplitOptions.None)[1];
	// For "1.CG 2.BGM\nHello", this loads "CG1" and "BGM2", and the lines become just "Hello".
	page.cg = (Texture2D) Resources.Load("CG" + cgName, typeof(Texture2D));
	
	string bgmName = rest.Split(new string[] {".BGM"}, System.StringSplitOptions.None)[0];
	Debug.Log(bgmName);
	rest = rest.Split(new string[] {".BGM"}, System.StringSplitOptions.None)[1];
	page.bgm = (AudioClip) Resources.Load("BGM" + bgmName, typeof(AudioClip));
	//Get Lines
	
	
	string[] lines = rest.Split(new string[] {"\r\n", "\n"}, System.StringSplitOptions.None);
	page.lines=new System.Collections.Generic.List<string>();
	foreach (string line in lines) {
			if (line != string.Empty) {
			page.lines.Add(line);
			}
		}
	 
	 
	 temp2=page.lines;
	 
	 //End
	 result.pages.Add(page);
	 }
	
	
	
	return result;
	}
}
