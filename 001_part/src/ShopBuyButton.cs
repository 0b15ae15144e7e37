/*
 * Represents one shop slot, where number is its 1-based position, so slot 1 reads itemList[0] of
 * the list held by Game1SaveData. Update shows the slot's upgrade icon, or the Icon18 texture at
 * 0.4 alpha once the item is bought. Unbought slots are tinted by hover and by whether
 * ShopControl.selectedItem is this object, and a mouse press makes this slot the selection.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopBuyButton : MonoBehaviour {
	public Game1SaveData upgradeScript;
	public List<StoreItem> itemList = new List<StoreItem>();
	
	public bool init = false;
	
	public int number;
	public Upgrade upgrade;
	public bool hover;
	
	void Start(){
		upgradeScript = (Game1SaveData)GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
		renderer.material.color = new Color(1f, 0.55f, 0.45f, 1);
	}
	
	void Update(){
		upgradeScript = (Game1SaveData)GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
		
		// While init is false this runs every frame, so a slot that ShopControl rerolls picks up
		// its new upgrade and icon.
		if (!init){
			itemList = upgradeScript.itemList;
			upgrade = upgradeScript.upgradesList[itemList[(number-1)].upgrade];
			renderer.material.mainTexture = upgrade.icon;
		}
		
		if (itemList[(number-1)].bought == true){
			renderer.material.mainTexture = (Texture)Resources.Load("Icon18");
			renderer.material.color = new Color(1, 1, 1, 0.4f);
		}
				
		// Hover tints come from the mouse handlers. This block applies only the idle and selected
		// tints, and only to unbought slots.
		if (hover == false){
			if (!itemList[(number-1)].bought && ShopControl.selectedItem != gameObject) renderer.material.color = new Color(1f, 0.55f, 0.45f, 1);
			if (!itemList[(number-1)].bought && ShopControl.selectedItem == gameObject) renderer.material.color = new Color(1f, 0.9f, 0.9f, 1);
		}
	}
	
	void OnMouseDown(){
		if (!itemList[(number-1)].bought) renderer.material.color = new Color(1, 0.25f, 0.25f, 1);
		ShopControl.selectedItem = gameObject;
	}
	
	void OnMouseEnter(){
		if (!itemList[(number-1)].bought) renderer.material.color = new Color(1, 1, 0.5f, 1);
		hover = true;
	}
	
	void OnMouseExit(){
		if (!itemList[(number-1)].bought && ShopControl.selectedItem != gameObject) renderer.material.color = new Color(1f, 0.55f, 0.45f, 1);
		if (!itemList[(number-1)].bought && ShopControl.selectedItem == gameObject) renderer.material.color = new Color(1f, 0.9f, 0.9f, 1);
		hover = false;
	}
	
	/// <summary>
	/// Replaces the pressed tint from OnMouseDown with the idle or selected tint.
	/// </summary>
	void OnMouseUp(){
		if (!itemList[(number-1)].bought && ShopControl.selectedItem != gameObject) renderer.material.color = new Color(1f, 0.55f, 0.45f, 1);
		if (!itemList[(number-1)].bought && ShopControl.selectedItem == gameObject) renderer.material.color = new Color(1f, 0.9f, 0.9f, 1);
	}
	
	void Main(){
		itemList = new List<StoreItem>();
	}
	
}
