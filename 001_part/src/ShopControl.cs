/*
 * Runs the upgrade shop over three slots stored in Game1SaveData.itemList. Each slot offers an
 * upgrade index from 0 to 17, priced by that upgrade's level. Restock buttons call NewStock to
 * spin a slot's reel, and Update rerolls spinning slots, refreshes the labels and enables buying.
 * Buying needs every reel stopped and an affordable, unbought selection. Once all reels stop,
 * Lucky pays out for matching slots. The static selectedItem field is also written by
 * ShopBuyButton and ShopRestockButton.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopControl : MonoBehaviour {
	[System.NonSerialized]
	public static GameObject selectedItem;
	public GameObject textPref;
	public GameObject sound;
	
	public Game1SaveData upgradeScript;
	public List<StoreItem> itemList = new List<StoreItem>();
	
	public StoreItem item1;
	public StoreItem item2;
	public StoreItem item3;
	
	public GameObject confirmButton;
	public GameObject textName;
	public GameObject textLvl;
	public GameObject textBlurb;
	public GameObject textGold;
	public GameObject textCost;
	public GameObject textStock;
	
	public int[] costList = new int[5];
	public int[] costs = new int[3];
	/// <summary>
	/// Holds the price of the selected slot, which Update refreshes and Buy spends.
	/// </summary>
	public int currcost;
	public bool canBuy;
	public bool bought;
	
	/// <summary>
	/// Holds each slot's remaining reroll time. NewStock sets it to 0.8, and Update lowers it every
	/// frame, below zero as well.
	/// </summary>
	public float spin1;
	public float spin2;
	public float spin3;
	public float spinTimer;
	/// <summary>
	/// Marks a reel as settled. Reels start unstopped with no spin time, so the first timer tick
	/// stops all three.
	/// </summary>
	public bool stop1;
	public bool stop2;
	public bool stop3;
	
	/// <summary>
	/// These flags keep each Lucky payout from repeating every frame. lucky1 covers slots 1 and 2
	/// matching, lucky2 covers slots 2 and 3, and lucky3 covers all three. A payout sets its flag,
	/// and restocks clear them.
	/// </summary>
	public bool lucky1;
	public bool lucky2;
	public bool lucky3;
	
	void Start(){
		upgradeScript = (Game1SaveData)GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
		itemList = upgradeScript.itemList;
		
		// An empty list means no stock has been rolled, so three slots are drawn; a list that
		// already has entries is kept as is.
		if (itemList.Count <= 0){
			
			int i = 0;
			int slot = 0;
			int itemlevel = 0;
			int cost = 0;
			
			// Makes up to 30 random picks to find an upgrade below level 5. If every pick lands on
			// a level-5 upgrade, the last pick is still used and is offered at level 6.
			for (i=0; i<30; i++){
				slot = Random.Range(0, 18);
				if (upgradeScript.upgradesList[slot].level != 5) break;
			}
			itemlevel = upgradeScript.upgradesList[slot].level;
			// costList is indexed by current level (0 to 4, a maxed one takes the last); with
			// {500, 750, 1250, 2000, 4000}, level 2 costs 1250, or 2500 if active.
			cost = costList[Mathf.Min(itemlevel, costList.Length - 1)];
			if (upgradeScript.upgradesList[slot].active) cost *= 2;
			item1.num = 1;
			item1.upgrade = slot;
			item1.level = itemlevel + 1;
			item1.bought = false;
			item1.cost = cost;
			upgradeScript.itemList.Add (item1);
			
			for (i=0; i<30; i++){
				slot = Random.Range(0, 18);
				if (upgradeScript.upgradesList[slot].level != 5) break;
			}
			itemlevel = upgradeScript.upgradesList[slot].level;
			cost = costList[Mathf.Min(itemlevel, costList.Length - 1)];
			if (upgradeScript.upgradesList[slot].active) cost *= 2;
			item2.num = 2;
			item2.upgrade = slot;
			item2.level = itemlevel + 1;
			item2.bought = false;
			item2.cost = cost;
			upgradeScript.itemList.Add (item2);
			
			for (i=0; i<30; i++){
				slot = Random.Range(0, 18);
				if (upgradeScript.upgradesList[slot].level != 5) break;
			}
			itemlevel = upgradeScript.upgradesList[slot].level;
			cost = costList[Mathf.Min(itemlevel, costList.Length - 1)];
			if (upgradeScript.upgradesList[slot].active) cost *= 2;
			item3.num = 3;
			item3.upgrade = slot;
			item3.level = itemlevel + 1;
			item3.bought = false;
			item3.cost = cost;
			upgradeScript.itemList.Add (item3);
			
		}
		
		// With all flags set, the stock shown on entry pays nothing until a restock clears them.
		lucky1 = true;
		lucky2 = true;
		lucky3 = true;
		
	}
	
	void Update(){
		if (selectedItem != null) currcost = upgradeScript.itemList[(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).number - 1)].cost;
		// canBuy and the confirm button's disabled flag are always set together.
		if (selectedItem != null && Game1SaveData.totalGold >= currcost && upgradeScript.itemList[(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).number - 1)].bought == false && stop1 && stop2 && stop3) {
			canBuy =  true;
			((Button) confirmButton.GetComponent(typeof(Button))).disabled = false;
		}else{
			canBuy = false;
			((Button) confirmButton.GetComponent(typeof(Button))).disabled = true;
		}
		
		
		
		// Shows a placeholder with no selection, the name, offered level and blurbs wrapped at 33
		// characters for an unbought item, or SOLD OUT! once it is bought. The cost labels below
		// need at least three items in the list.
		if (selectedItem == null){
			((TextMesh) textName.GetComponent(typeof(TextMesh))).text = "Upgrade";
			((TextMesh) textLvl.GetComponent(typeof(TextMesh))).text = "";
			((TextMesh) textBlurb.GetComponent(typeof(TextMesh))).text = "";
		
		}else if (itemList[(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).number - 1)].bought == false){
			((TextMesh) textName.GetComponent(typeof(TextMesh))).text = ((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).upgrade.name;
			((TextMesh) textLvl.GetComponent(typeof(TextMesh))).text = upgradeScript.itemList[(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).number - 1)].level.ToString();
			((TextMesh) textBlurb.GetComponent(typeof(TextMesh))).text = BreakLine(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).upgrade.blurb, 33) + "\n" + "\n" + BreakLine(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).upgrade.blurbLvl, 33);
		
		}else{
			((TextMesh) textName.GetComponent(typeof(TextMesh))).text = "SOLD OUT!";
			((TextMesh) textLvl.GetComponent(typeof(TextMesh))).text = "";
			((TextMesh) textBlurb.GetComponent(typeof(TextMesh))).text = "";
		}
		
		((TextMesh)(GameObject.Find("Text Cost 1").GetComponent(typeof(TextMesh)))).text = upgradeScript.itemList[0].cost.ToString();
		((TextMesh)(GameObject.Find("Text Cost 2").GetComponent(typeof(TextMesh)))).text = upgradeScript.itemList[1].cost.ToString();
		((TextMesh)(GameObject.Find("Text Cost 3").GetComponent(typeof(TextMesh)))).text = upgradeScript.itemList[2].cost.ToString();
		((TextMesh) textGold.GetComponent(typeof(TextMesh))).text = Game1SaveData.totalGold.ToString();
		((TextMesh) textStock.GetComponent(typeof(TextMesh))).text = Game1SaveData.totalStock.ToString();
		
		
		// Reels tick on a 0.05 second timer. On each tick a slot with spin time left is rerolled
		// as in Start, and a slot whose time is used up is marked stopped. A ticking frame plus at
		// least one countdown frame passes between ticks, so a spin of 0.8 rerolls at most about
		// 16 times, fewer at low frame rates.
		if (spinTimer <= 0){
			if (spin1 > 0){
				// A rerolling first slot re-arms the slot 1 and 2 pair payout.
				lucky1 = false;
				int i = 0;
				int slot = 0;
				int itemlevel = 0;
				int cost = 0;
		
				for (i=0; i<30; i++){
					slot = Random.Range(0, 18);
					if (upgradeScript.upgradesList[slot].level != 5) break;
				}
				itemlevel = upgradeScript.upgradesList[slot].level;
				cost = costList[Mathf.Min(itemlevel, costList.Length - 1)];
				if (upgradeScript.upgradesList[slot].active) cost *= 2;
				upgradeScript.itemList[0].num = 1;
				upgradeScript.itemList[0].upgrade = slot;
				upgradeScript.itemList[0].level = itemlevel + 1;
				upgradeScript.itemList[0].bought = false;
				upgradeScript.itemList[0].cost = cost;
		
			}else if (stop1 != true){
				stop1 = true;
			}
			if (spin2 > 0){
				int i = 0;
				int slot = 0;
				int itemlevel = 0;
				int cost = 0;
		
				for (i=0; i<30; i++){
					slot = Random.Range(0, 18);
					if (upgradeScript.upgradesList[slot].level != 5) break;
				}
				itemlevel = upgradeScript.upgradesList[slot].level;
				cost = costList[Mathf.Min(itemlevel, costList.Length - 1)];
				if (upgradeScript.upgradesList[slot].active) cost *= 2;
				upgradeScript.itemList[1].num = 2;
				upgradeScript.itemList[1].upgrade = slot;
				upgradeScript.itemList[1].level = itemlevel + 1;
				upgradeScript.itemList[1].bought = false;
				upgradeScript.itemList[1].cost = cost;
		
			}else if (stop2 != true){
				stop2 = true;
			}
			if (spin3 > 0){
				// A rerolling third slot re-arms the slot 2 and 3 pair payout.
				lucky2 = false;
				int i = 0;
				int slot = 0;
				int itemlevel = 0;
				int cost = 0;
		
				for (i=0; i<30; i++){
					slot = Random.Range(0, 18);
					if (upgradeScript.upgradesList[slot].level != 5) break;
				}
				itemlevel = upgradeScript.upgradesList[slot].level;
				cost = costList[Mathf.Min(itemlevel, costList.Length - 1)];
				if (upgradeScript.upgradesList[slot].active) cost *= 2;
				upgradeScript.itemList[2].num = 3;
				upgradeScript.itemList[2].upgrade = slot;
				upgradeScript.itemList[2].level = itemlevel + 1;
				upgradeScript.itemList[2].bought = false;
				upgradeScript.itemList[2].cost = cost;
		
			}else if (stop3 != true){
				stop3 = true;
			}
			
			spinTimer = 0.05f;
		}else{
			spinTimer -= Time.deltaTime;
		}
		
		spin1 -= Time.deltaTime;
		spin2 -= Time.deltaTime;
		spin3 -= Time.deltaTime;
		
		if (stop1 && stop2 && stop3) Lucky();
	}
    	
	/// <summary>
	/// Gold and stock checks happen in Update, which also sets currcost; this method only applies
	/// the purchase. It levels the upgrade at upgradesList[upgrade.num] and marks the slot bought.
	/// </summary>
	public void Buy(){
		Game1SaveData.totalGold -= currcost;
		upgradeScript.upgradesList[((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).upgrade.num].level = upgradeScript.upgradesList[((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).upgrade.num].level + 1;
		upgradeScript.itemList[(((ShopBuyButton)selectedItem.GetComponent(typeof(ShopBuyButton))).number - 1)].bought = true;
	}
	
	/// <summary>
	/// Wraps words greedily into lines of at most length characters, using a leading space for the
	/// first line. Substring then drops the first character of the result. With length 4, "a bb
	/// ccc" builds " a\nbb\nccc" and returns "a\nbb\nccc". A longer word gets its own line unsplit.
	/// </summary>
	string BreakLine(string input, int length){
		string output = "";
		string carry = "";
		string[] words = input.Split(" "[0]);
		
		foreach (string item in words){
			string temp = carry + " " + item;
			if (temp.Length > length){
				output += carry + "\n";
				carry = item;
			}else{
				carry = temp;
			}
		
		}
		output += carry;
		return output.Substring(1, output.Length-1);
	}
	
	/// <summary>
	/// Spins the given slot for 0.8 seconds and blocks buying until it settles. Slot 1 re-arms the
	/// first pair payout, slot 3 the second and slot 2 both. Every call re-arms the three-of-a-kind
	/// payout.
	/// </summary>
	public void NewStock(int number){
		lucky3 = false;
		if (number == 1){
			stop1 = false;
			lucky1 = false;
			spin1 = 0.8f;
		}if (number == 2){
			stop2 = false;
			lucky1 = false;
			lucky2 = false;
			spin2 = 0.8f;
		}if (number == 3){
			stop3 = false;
			lucky2 = false;
			spin3 = 0.8f;
		}
	}
	
	/// <summary>
	/// Compares the slots by upgrade index. The sequence 4, 4, 9 pays the first pair, 9, 4, 4 pays
	/// the second, and 4, 4, 4 gives the free item. The pair tests require the remaining slot to
	/// differ, so three alike never also pays a pair.
	/// </summary>
	void Lucky(){
		if (!lucky1 && upgradeScript.itemList[0].upgrade == upgradeScript.itemList[1].upgrade && upgradeScript.itemList[1].upgrade != upgradeScript.itemList[2].upgrade){
			Debug.Log("2 in a row! 1");
			LuckMoney();
			lucky1 = true;
		}
		
		if (!lucky2 && upgradeScript.itemList[1].upgrade == upgradeScript.itemList[2].upgrade && upgradeScript.itemList[0].upgrade != upgradeScript.itemList[1].upgrade){
			Debug.Log("2 in a row! 3");
			LuckMoney();
			lucky2 = true;
		}
		
		if (!lucky3 && upgradeScript.itemList[0].upgrade == upgradeScript.itemList[1].upgrade && upgradeScript.itemList[1].upgrade == upgradeScript.itemList[2].upgrade){
			Debug.Log("3 in a ROWWW!");
			LuckItem();
			lucky3 = true;
		}
	}
	
	/// <summary>
	/// Adds 777 gold, plays both sounds, spawns a popup below the camera and spikes the main
	/// camera's Bloom and ScreenOverlay.
	/// </summary>
	void LuckMoney(){
		Game1SaveData.totalGold += 777;
		audio.Play();
		sound.audio.Play();
		GameObject textObj = (GameObject) Instantiate(textPref, Camera.main.transform.position + new Vector3(0, -2, 1), transform.rotation);
		textObj.transform.localScale = textObj.transform.localScale * 0.85f;
		((TextMesh)textObj.GetComponent(typeof(TextMesh))).text = "2 in a ROW!" + "\n" + "$777";
		textObj.renderer.material.color = new Color(1f, 0.75f, 0.75f);
		((Bloom)Camera.main.GetComponent(typeof(Bloom))).bloomIntensity = 1.5f;
		((ScreenOverlay)Camera.main.GetComponent(typeof(ScreenOverlay))).intensity = 1.5f;
		
		
	}
	
	/// <summary>
	/// All three slots hold the same upgrade here, so it gains one level for free. Every slot is
	/// marked bought until a restock rerolls it.
	/// </summary>
	void LuckItem(){
		upgradeScript.upgradesList[upgradeScript.itemList[0].upgrade].level = upgradeScript.upgradesList[upgradeScript.itemList[0].upgrade].level + 1;
		upgradeScript.itemList[0].bought = true;
		upgradeScript.itemList[1].bought = true;
		upgradeScript.itemList[2].bought = true;
		audio.Play();
		sound.audio.Play();
		GameObject textObj = (GameObject) Instantiate(textPref, Camera.main.transform.position + new Vector3(0, -2, 1), transform.rotation);
		textObj.transform.localScale = textObj.transform.localScale * 0.85f;
		((TextMesh)textObj.GetComponent(typeof(TextMesh))).text = "3 IN A ROW!" + "\n" + "FREE ITEM";
		textObj.renderer.material.color = new Color(1f, 0.75f, 0.75f);
		((Bloom)Camera.main.GetComponent(typeof(Bloom))).bloomIntensity = 2;
		((ScreenOverlay)Camera.main.GetComponent(typeof(ScreenOverlay))).intensity = 2.5f;
	}
	
	/// <summary>
	/// Reloads the scene references by name, the price table {500, 750, 1250, 2000, 4000} and the
	/// reel state.
	/// </summary>
	void Main(){
		textPref = (GameObject) Resources.Load("Text Popup");
		itemList = new List<StoreItem>();
		confirmButton = GameObject.Find("Buy Confirm Button");
		textName = GameObject.Find("Text Name");
		textLvl = GameObject.Find("Text Level");
		textBlurb = GameObject.Find("Text Blurb");
		textGold = GameObject.Find("Text Gold");
		textCost = GameObject.Find("Text Cost");
		textStock = GameObject.Find("Text Stock");
		costList = new int[]{500, 750, 1250, 2000, 4000};
		canBuy = false;
		bought = false;
		spin1 = 0;
		spin2 = 0;
		spin3 = 0;
		spinTimer = 0;
	}
}
