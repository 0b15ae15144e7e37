/*
 * Shows one upgrade slot's icon and publishes the hovered upgrade to the shared
 * EquipSelect.equipHover for other code to read.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayButton : MonoBehaviour {
	public int number;
	public Upgrade upgrade;
	public bool unlocked;
	public bool hover;
	public void Start () {
	}

	public void Update () {
		// Alpha 0 hides slots that are locked or hold the upgrade named "Empty"; both tints below
		// are opaque and replace the alpha set just before.
		if (unlocked && upgrade.name != "Empty") {
			renderer.material.mainTexture = upgrade.icon;
			Color tempColor = renderer.material.color;
			tempColor.a = 1;
			renderer.material.color = tempColor;
			if (hover) {
				renderer.material.color = Color.yellow;
			} else {
				renderer.material.color = new Color(0.9f,0.8f,0.6f);
			}
		} else {
			Color tempColor = renderer.material.color;
			tempColor.a = 0;
			renderer.material.color = tempColor;
		}
	}

	public void OnMouseEnter () {
		// Hovering an "Empty" slot publishes nothing, but leaving any slot clears the shared
		// value.
		if (upgrade.name != "Empty") {
			hover = true;
			EquipSelect.equipHover = upgrade;
		}
	}

	public void OnMouseExit () {
		hover = false;
		EquipSelect.equipHover = null;
	}

	public void Main () {
	}
}
