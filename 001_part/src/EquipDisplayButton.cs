/*
 * Shows one equipped-upgrade slot as a renderer that carries the upgrade's icon, opaque and tinted
 * only while `unlocked` is set and the upgrade's name is not "Empty", and fully transparent
 * otherwise. Hovering publishes the upgrade through the shared static `EquipSelect.equipHover`.
 * Clicking takes the upgrade out of whichever of the save data's `activeEquip` or `passiveEquip`
 * lists holds it.
 */
using UnityEngine;

public class EquipDisplayButton : MonoBehaviour
{
	public Game1SaveData upgradeScript;
	
	
    public int 		number; // which button this is
    public Upgrade 	upgrade;
    
    public bool 	unlocked; // activated when upgrade is unlocked (check for "not 'Empty'"), only then can you toggle on/off
    public bool 	hover;
    public bool 	init;
    
	// Use this for initialization
	public void Start ()
	{
			
	}
	
	// Update is called once per frame
	public void Update ()
	{
        // The save data is looked up again every frame, and `OnMouseDown` relies on this field
        // having been filled by at least one `Update`.
        upgradeScript = (Game1SaveData) GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
        
        if (unlocked && upgrade.name != "Empty") {
            renderer.material.mainTexture = upgrade.icon;
            Color tempColor = renderer.material.color;
            tempColor.a = 1;
            renderer.material.color = tempColor;
            
            // A three-component Color has alpha 1, so this overwrites the alpha set just above and
            // both tints stay opaque.
            if (hover) 		renderer.material.color = new Color(0.9F, 0.6F, 0.2F);
            else 			renderer.material.color = new Color(0.9F, 0.8F, 0.6F);
        } else {
            Color tempColor = renderer.material.color;
            tempColor.a = 0;
            renderer.material.color = tempColor;
        }
        
        // On the first frame only, this slot's upgrade is published as the hovered one. After
        // that, only the mouse events change it.
        if (!init) {
        	EquipSelect.equipHover = upgrade;
        	init = true;
        }
	
	
	}
	
    public void OnMouseEnter() {
    	if (upgrade.name != "Empty") {
    		GameObject.Find("Hover").audio.Play();
    		hover = true;
    		EquipSelect.equipHover = upgrade;
    	}
    }
	public void OnMouseExit() {
		hover = false;
		EquipSelect.equipHover = null;
	}
	
	
	
	public void OnMouseDown() {
		GameObject.Find("Click").audio.Play();
	
		// Upgrades with a null `blurb` can't be removed. Both lists are checked on their own, and
		// `equipped` is cleared through the upgrade's own `num` index.
		if (upgrade.blurb != null) {
			if (upgradeScript.activeEquip.Contains(upgrade)) 	{
				upgradeScript.upgradesList[upgrade.num].equipped = false;
				upgradeScript.activeEquip.Remove(upgrade);
			}
			
			if (upgradeScript.passiveEquip.Contains(upgrade)) 	{
				upgradeScript.upgradesList[upgrade.num].equipped = false;
				upgradeScript.passiveEquip.Remove(upgrade);
			}
		}
	}
}
