using UnityEngine;

/// <summary>
/// Selection button that toggles its upgrade in the save's active (1 slot) or passive (3 slots)
/// equip list.
/// </summary>
public class EquipSelectButton : MonoBehaviour
{
	public Game1SaveData upgradeScript;
	
	
    public int 		number; // which button this is
    public Upgrade 	upgrade; // points to correct upgrade (controlled by EquipSelect.cs)
    
    public bool 	hover;
    
    public GameObject target;
    public bool init;
    
    // for the choice booleans on the right
    public GameObject icon;
    public GameObject textObj;
    // for the levels on the left
    public GameObject[] levels;
    
    // inactive icons
    public Texture2D inactiveA;
    public Texture2D inactiveP;
    
    // colors
    public Color colorPChose;
    public Color colorPHover;
    public Color colorPNorm;
    public Color colorAChose;
    public Color colorAHover;
    public Color colorANorm;
    
    
    public EquipSelectButton() {
    	levels = new GameObject[5];
    	
        colorPChose = new Color(0.5F, 1F, 0.8F);
        colorPHover = new Color(0, 0.5F, 0.55F);
        colorPNorm = new Color(0.5F, 0.5F, 0.5F, 0.5F);
        colorAChose = new Color(1F, 0.5F, 0.1F);
        colorAHover = new Color(1F, 0.5F, 0.1F, 0.33F);
        colorANorm = new Color(0.3F, 0.3F, 0.3F, 0.5F);
    }
    
	// Use this for initialization
	public void Start ()
	{
	}

	
	
	// checks if the button is clicked, then toggles on / off for booleans in upgradeScript (full boolean control / equip limit control here)
	
	public void OnMouseDown() {
		GameObject.Find("Click").audio.Play();
		
		
        // FOR ACTIVE ABILITIES -> toggle on/off
	    if (upgrade.active && upgradeScript.activeEquip.Count <= 1) {
			if (!upgradeScript.activeEquip.Contains(upgrade) && upgradeScript.activeEquip.Count <1){ // if NOT ACTIVE and there is an equippable slot
		       	upgradeScript.activeEquip.Add(upgrade);
		       	upgradeScript.upgradesList[number].equipped = true;
		    
		    } else if (upgradeScript.activeEquip.Contains(upgrade)) { // if ACTIVE -> remove
		       	upgradeScript.activeEquip.Remove(upgrade);
		       	upgradeScript.upgradesList[number].equipped = false;
		    } else { 
		    	// Full slot: the target is told to handle a click, which is expected to free a
		    	// slot, then Press re-equips this upgrade 0.05 s later.
		    	target.SendMessage("OnMouseDown");
		    	Invoke("Press", 0.05F);
		    }
	    } 
	   
       // FOR PASSIVE ABILITIES -> toggle on/off
		if (!upgrade.active && upgradeScript.passiveEquip.Count <= 3) {
		    if (!upgradeScript.passiveEquip.Contains(upgrade) && upgradeScript.passiveEquip.Count <3){ // if NOT ACTIVE and there is an equippable slot
		       	upgradeScript.passiveEquip.Add(upgrade);
		       	upgradeScript.upgradesList[number].equipped = true;
		        
		    } else if (upgradeScript.passiveEquip.Contains(upgrade)) { // if ACTIVE -> remove
		       	upgradeScript.passiveEquip.Remove(upgrade);
		       	upgradeScript.upgradesList[number].equipped = false;
		    } else {
		    	target.SendMessage("OnMouseDown");
		    	Invoke("Press", 0.05F);
		    }
		} 
	}
	
	/// <summary>
	/// Adds without a limit check, relying on the target's click having already removed an entry.
	/// </summary>
	public void Press() {
    	if (upgrade.active) 	upgradeScript.activeEquip.Add(upgrade);
    	else 					upgradeScript.passiveEquip.Add(upgrade);
    
    	upgradeScript.upgradesList[number].equipped = true;
	}
	
	
	public void OnMouseEnter() {
		GameObject.Find("Hover").audio.Play();
		hover = true;
		EquipSelect.equipHover = upgrade;
	}
	
	public void OnMouseExit() {
		hover = false;
		EquipSelect.equipHover = null;
	}
}
