using UnityEngine;

/// <summary>
/// Binds the 18 selection buttons to the save's upgrades and shows the hovered upgrade's text and
/// preview.
/// </summary>
public class EquipSelect : MonoBehaviour
{
	public GameObject prefabButton;
	
	public static Upgrade equipHover;
	
	public GameObject[] buttons; // array for all the selection buttons on the right
    public 	Game1SaveData upgradeScript;
    public 	Upgrade[] upgradesList; // gets the upgrades from upgradeScript
    
	public GameObject 	textName; // name of the ability
	public GameObject 	textBlurb; // description (from Upgrade class)
	public GameObject	textLevel; // how many levels you have for this ability
	
	public GameObject	displayIcon; // for the active abilities only
	
	public GameObject[] activePreviews;
	public GameObject[] passivePreviews;
	
	public EquipSelect() {
		buttons = new GameObject[18];
		upgradesList = new Upgrade[18];
		activePreviews = new GameObject[6];
		passivePreviews = new GameObject[12];
	}

	// Use this for initialization
	public void Start ()
	{
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// prefabbed buttons
        upgradeScript = (Game1SaveData) GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
        upgradesList = upgradeScript.upgradesList;
        
        // Assumes exactly 18 buttons and at least 18 upgrades, in the same order.
        for (int i = 0; i < buttons.Length; i++) {
        	EquipSelectButton button = (EquipSelectButton) buttons[i].GetComponent(typeof(EquipSelectButton));
        	button.upgrade = upgradesList[i];
        	button.upgradeScript = upgradeScript;
        }
		
		
		
		// updates text
		if (equipHover != null) 
		{
			textBlurb.GetComponent<TextMesh>().text = BreakLine(equipHover.blurb, 42) + "\n" + "\n" + BreakLine(equipHover.blurbLvl, 33);
		
			// Actives use num 0-5 as the movie index; passives use num 6-17, shown as passive
			// preview num - 6.
			if (equipHover.active) {
				EquipMovies.num = equipHover.num;
			} else {
				for (int i = 0; i < passivePreviews.Length; i++) {
	 				if (i == (equipHover.num - 6)) passivePreviews[i].active = true;
	    			else passivePreviews[i].active = false;
	    		}
	    	}
			
			
		} else {
			textBlurb.GetComponent<TextMesh>().text = "Ability Description";
		}
	
	
	}
	
	
    /// <summary>
    /// Greedy word wrap; a single word longer than the limit still goes on its own line.
    /// </summary>
    public string BreakLine(string input, int length) {
        string[] arr = input.Split(new char[] {' '});
        string str = string.Empty;
        string temp = string.Empty;
        
        // go through each word
        foreach (string s in arr) {
            string tempLine = temp + " " + s;
            
            if (tempLine.Length > length) { // break line, use NEW temp
                str += temp + '\n';
                temp = s;
                
            } else { // add onto temp
                temp = tempLine;
            }
        }

        str += temp;

        // Drops the leading space added before the first word; input with no words gives a line
        // starting with '\n' that also loses its first character.
        return str.Substring(1, str.Length - 1);
    }


	
	public void Main()
	{
		equipHover = null;
	
    	textName = GameObject.Find("Text Name");
    	textBlurb = GameObject.Find("Text Blurb");
		textLevel = GameObject.Find("Text Level");
		
		displayIcon = GameObject.Find("Display Icon");
	}
}
