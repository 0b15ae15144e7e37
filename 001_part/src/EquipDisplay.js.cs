/*
 * Every frame, copies the save object's equipped upgrade lists onto the active and passive slot
 * buttons and fills the unused slots with the "Empty" entry.
 */
using System;
using UnityEngine;

[Serializable]
public class EquipDisplay : MonoBehaviour {
	public GameObject prefabButton;
	public GameObject[] activeButtons = new GameObject[1];
	public GameObject[] passiveButtons = new GameObject[3];
	public Game1SaveData upgradeScript;
	public void Start () {
		upgradeScript = (Game1SaveData)GameObject.Find ("Game 1 Save").GetComponent ("Game1SaveData");
	}

	public void Update () {
		upgradeScript = (Game1SaveData)GameObject.Find ("Game 1 Save").GetComponent ("Game1SaveData");
		// Equipped counts must not exceed the button arrays (one active and three passive by
		// default), or the index into the array throws.
		for (int i = 0, j = upgradeScript.activeEquip.Count; i < j; i++) {
			((EquipDisplayButton)activeButtons [i].GetComponent (typeof(EquipDisplayButton))).upgrade = upgradeScript.activeEquip[i];
		}
		for (int i = 0, j = upgradeScript.passiveEquip.Count; i < j; i++) {
			((EquipDisplayButton)passiveButtons [i].GetComponent (typeof(EquipDisplayButton))).upgrade = upgradeScript.passiveEquip[i];
		}
		for (int i = upgradeScript.activeEquip.Count; i < activeButtons.Length; i++) {
			((EquipDisplayButton)activeButtons [i].GetComponent (typeof(EquipDisplayButton))).upgrade = upgradeScript.upgradesList[18];
		}
		// upgradesList[18] is the entry Game1SaveData.Start names "Empty"; with two passives
		// equipped, buttons 0 and 1 show them and button 2 gets this filler.
		for (int i = upgradeScript.passiveEquip.Count; i < passiveButtons.Length; i++) {
			((EquipDisplayButton)passiveButtons [i].GetComponent (typeof(EquipDisplayButton))).upgrade = upgradeScript.upgradesList[18];
		}
	}

	public void Main () {
	}
}
