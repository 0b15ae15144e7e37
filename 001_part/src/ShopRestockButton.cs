/*
 * Handles the restock button for slot num, which is enabled while at least one stock is held.
 * Press plays its sound, starts that slot's reel through ShopControl.NewStock and spends one
 * stock. It also selects the linked buy button so the detail panel follows the new item.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopRestockButton : MonoBehaviour {
	public Game1SaveData upgradeScript;
	public List<StoreItem> itemList = new List<StoreItem>();
	public ShopControl script;
	public int num;
	public GameObject button;
	
	void Start(){
	
	}
	
	void Update(){
		upgradeScript = (Game1SaveData)GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
		
		if (Game1SaveData.totalStock >= 1 ){
			((Button)gameObject.GetComponent(typeof(Button))).disabled = false;
		}else{
			((Button)gameObject.GetComponent(typeof(Button))).disabled = true;
		}
		
	}
	
	void Press(){
		audio.Play();
		script.NewStock(num);
		Game1SaveData.totalStock--;
		ShopControl.selectedItem = button;
	}
	
	void Main(){
		itemList = new List<StoreItem>();
		script = (ShopControl)GameObject.Find("Shop Controller").GetComponent(typeof(ShopControl));
	}
}
