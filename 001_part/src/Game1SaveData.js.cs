/*
 * Keeps the player's progress for the whole session in one object that survives scene loads, much
 * of it in static fields that other scripts read and write directly. Start builds the 19-entry
 * upgrade catalogue from parallel name, blurb and flag arrays and, on a fresh save, resets
 * progress and equips the first upgrade. SaveGame1 serializes the object through LevelSerializer
 * into PlayerPrefs. It runs on clicks in the shop, equip and menu scenes, on loads of any scene
 * but index 0, and on entering the listed story scenes. Breach moves nextDistance on to the next
 * goal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Game1SaveData : MonoBehaviour {
	/// <summary>
	/// When true, TutorialController skips every hint check.
	/// </summary>
	[NonSerialized]
	public static bool debugger;
	/// <summary>
	/// While false, Start resets upgrade progress and totals; Start sets it true afterwards.
	/// </summary>
	public bool init;
	public int cursorInit;
	[NonSerialized]
	public static bool[] keys = new bool[4];
	[NonSerialized]
	public static int checkpointLevel;
	[NonSerialized]
	public static int ICRound;
	[NonSerialized]
	public static Vector3 playerPos;
	[NonSerialized]
	public static Quaternion playerRot;
	[NonSerialized]
	public static Vector3 camPos;
	[NonSerialized]
	public static Quaternion camRot;
	[NonSerialized]
	public static bool beenToMeta;
	[NonSerialized]
	public static bool beenToIC;
	[NonSerialized]
	public static int rounds;
	[NonSerialized]
	public static string currLevel;
	[NonSerialized]
	public static string currLevelIC;
	[NonSerialized]
	public static string nextVN;
	public bool friended;
	[NonSerialized]
	public static bool hubEnter;
	[NonSerialized]
	public static bool mrRabbitGone;
	[NonSerialized]
	public static bool secretDoorLocked;
	[NonSerialized]
	public static bool tutTitan;
	[NonSerialized]
	public static bool tutLvlup;
	[NonSerialized]
	public static bool tutHazard;
	[NonSerialized]
	public static bool tutPowerup;
	[NonSerialized]
	public static bool tutActive;
	[NonSerialized]
	public static bool tutStock;
	[NonSerialized]
	public static bool shopTut;
	[NonSerialized]
	public static bool equipTut;
	[NonSerialized]
	public static int totalGold;
	[NonSerialized]
	public static float totalDistance;
	[NonSerialized]
	public static int totalStock;
	[NonSerialized]
	public static int record;
	[NonSerialized]
	public static bool breached;
	[NonSerialized]
	public static float nextDistance;
	[NonSerialized]
	public static int stockIteration;
	[NonSerialized]
	public static bool stockNew;
	/// <summary>
	/// Five distance goals that Breach reads through distanceCount; Main fills them with 50, 100,
	/// 200, 350 and 500.
	/// </summary>
	public int[] distanceList = new int[5];
	public int distanceCount;
	[NonSerialized]
	public static int lastGold;
	[NonSerialized]
	public static float lastDistance;
	public List<int> popList;
	[NonSerialized]
	public static int housesInvaded;
	public List<StoreItem> itemList;
	public List<Upgrade> activeEquip;
	public List<Upgrade> passiveEquip;
	public string[] nameList = new string[19];
	public string[] blurbList = new string[19];
	public string[] blurbLvlList = new string[19];
	public bool[] activeList = new bool[19];
	/// <summary>
	/// Catalogue indexed by num; Start names entry 18 "Empty", and EquipDisplay uses that entry as
	/// filler for unused slots.
	/// </summary>
	public Upgrade[] upgradesList = new Upgrade[19];
	public void Awake () {
		// Keeps this object and its instance data alive across scene loads.
		UnityEngine.Object.DontDestroyOnLoad (transform.gameObject);
	}

	public void Start () {
		// These four parallel arrays are reassigned here and read by index in the loop below, so
		// each needs at least as many entries as upgradesList.
		nameList = new[]{"Mercenary", "Rabbitgeddon", "The Heat is On", "Infestation", "Timewarp", "Undo", "Invader", "Titanfall", "Furry Fury", "Conscription", "Adventurous", "Hour of Destiny", "Déjà vu", "Rabbits Foot", "Timewalk", "Hot-rods", "Fleet of Foot", "Vanguard", "Empty"};
		blurbList = new[]{"ACTIVE HOLD: Summons rabbits to invade the selected house. ", "ACTIVE INSTANT: Instantly destroy all enemies and hazards. ", "ACTIVE HOLD: Increases breeding speed and movement speed of rabbits. ", "ACTIVE INSTANT: Transforms target house into rabbit next.", "ACTIVE HOLD: Slows time when the active button is held. ", "ACTIVE INSTANT: Instantly rewinds the screen to a previous position. ", "Slightly refills power gauge whenever a house is invaded. ", "Titans trample houses. Rabbits can now breed on titans. ", "Upon death, rabbits explode, damaging nearby houses. ", "Increases the starting number of rabbits. ", "Rabbits can now breed outside. ", "Upon reaching critical numbers, slows scrolling. ", "Gives chance for releasing rabbits twice. ", "Increases chance of encountering titans, houses, and powerups. ", "Grants chance to instantly teleport rabbit to position. ", "Gives rabbits a burning aura, damaging nearby houses as they pass. ", "Rabbits are more resilient to slowing effects. ", "Passively grants increased damage and defences to rabbits towards the front of the screen.", string.Empty};
		blurbLvlList = new[]{"Levels increase number of rabbits summoned.", "Levels decrease gauge cost.", "Levels increase stat gains.", "Levels increase explosion power.", "Levels decrease gauge drain rate.", "Levels decrease gauge cost.", "Levels increase gauge gain.", "Levels increase damage.", "Levels increase damage and range", "Levels increase starting number.", "Levels increase breeding rate.", "Levels increase slow.", "Levels increase chance.", "Levels further increases chance of appearance.", "Levels increase chance.", "Levels increase aura damage.", "Levels increase resilience.", "Levels increase stat bonuses.", string.Empty};
		activeList = new[]{true, true, true, true, true, true, false, false, false, false, false, false, false, false, false, false, false, false, false};
		// Descriptive fields are rewritten on every Start; each upgradesList element must already
		// be an instance, or the first assignment throws.
		for (int i = 0, j = upgradesList.Length; i < j; i++) {
			upgradesList[i].num = i;
			upgradesList[i].name = nameList[i];
			upgradesList[i].icon = (Texture)Resources.Load ("Icon" + i);
			upgradesList[i].blurb = blurbList[i];
			upgradesList[i].blurbLvl = blurbLvlList[i];
			upgradesList[i].active = activeList[i];
		}
		// Progress fields are reset only for a fresh save; when init is already true, slot,
		// equipped and level stay as stored.
		if (!init) {
			for (int i = 0, j = upgradesList.Length; i < j; i++) {
				upgradesList[i].slot = 0;
				upgradesList[i].equipped = false;
				// Only the first upgrade starts at level 1, and it is added to activeEquip below
				// as the starting active upgrade.
				if (i < 1) {
					upgradesList[i].level = 1;
				} else {
					upgradesList[i].level = 0;
				}
			}
			record = 0;
			totalGold = 0;
			totalDistance = 0;
			totalStock = 0;
			init = true;
			// With distanceCount at 0 and the list Main assigns, the first goal is 50.
			nextDistance = distanceList[distanceCount];
			activeEquip.Add (upgradesList[0]);
		}
	}

	public void Update () {
		// A left click in the shop, equip or menu scene writes a save.
		if (Input.GetMouseButtonDown (0)) {
			if (Application.loadedLevelName == "shop" || Application.loadedLevelName == "equip" || Application.loadedLevelName == "menu") {
				SaveGame1 ();
			}
		}
		// Fullscreen is switched back on in any frame where it is off.
		if (!Screen.fullScreen) {
			Screen.fullScreen = true;
		}
		// friended is set at once, so the Friend popups are scheduled only once, 3.5 seconds after
		// rounds reaches three.
		if (rounds >= 3 && !friended) {
			Invoke ("Friend", 3.5f);
			friended = true;
		}
		if (Application.loadedLevelName == "menu" || Application.loadedLevelName == "menuMeta") {
			// For the first five seconds of real time since startup, the menu cursor is unlocked,
			// shown and set again on every frame.
			if (!(Time.realtimeSinceStartup >= 5)) {
				Screen.lockCursor = false;
				Screen.showCursor = true;
				SetCursor ();
			}
		}
	}

	public void OnLevelWasLoaded (int level) {
		if (Application.loadedLevelName == "menu" || Application.loadedLevelName == "menuMeta") {
			Screen.lockCursor = false;
			Screen.showCursor = true;
			SetCursor ();
		}
		if (Application.loadedLevelName == "secret1") {
			// secret1 uses the house cursor instead of the rabbit one.
			Cursor.SetCursor ((Texture2D)Resources.Load ("Cursor House"), Vector2.zero, CursorMode.Auto);
		}
		// Scene index 0 neither saves nor removes Mr Rabbit.
		if (level != 0) {
			SaveGame1 ();
			if (mrRabbitGone) {
				Destroy (GameObject.Find ("Mr Rabbit"));
			}
		}
		// Any scene at index 15 or above, except tutorial, marks beenToIC.
		if (level >= 15 && Application.loadedLevelName != "tutorial") {
			beenToIC = true;
		}
		// Entering one of these scenes records it as currLevel and saves again after that update.
		if (Application.loadedLevelName == "InternetCafe1" || Application.loadedLevelName == "hub" || Application.loadedLevelName == "classroom" || Application.loadedLevelName == "nursery" || Application.loadedLevelName == "InternetCafe3" || Application.loadedLevelName == "InternetCafe4" || Application.loadedLevelName == "VN1" || Application.loadedLevelName == "VN2" || Application.loadedLevelName == "VN3" || Application.loadedLevelName == "VN4" || Application.loadedLevelName == "panoShed") {
			currLevel = Application.loadedLevelName;
			SaveGame1 ();
			Debug.Log (currLevel);
		}
	}

	public void SaveGame1 () {
		// Serializes this object's tree and stores it as Base64 text under one PlayerPrefs key,
		// replacing the previous save on each call.
		byte[] objectTreeBytes = LevelSerializer.SaveObjectTree (gameObject);
		string saveDataStr = Convert.ToBase64String (objectTreeBytes);
		PlayerPrefs.SetString ("Game1SaveDataString", saveDataStr);
	}

	public void Friend () {
		Instantiate (Resources.Load ("Steam PopUp"), new Vector3 (0.5f, 0.5f, 0), Quaternion.Euler (0, 0, 0));
		Instantiate (Resources.Load ("Steam Text Spawner"), new Vector3 (0, 0, - 100), Quaternion.Euler (0, 0, 0));
	}

	public void SetCursor () {
		Cursor.SetCursor ((Texture2D)Resources.Load ("Cursor Rabbit"), Vector2.zero, CursorMode.Auto);
	}

	/// <summary>
	/// With Main's list the first breach sets the goal to 100, the fifth turns 500 into 700, and
	/// each later breach adds another 200.
	/// </summary>
	public void Breach () {
		distanceCount++;
		if (distanceCount < 5) {
			nextDistance = distanceList[distanceCount];
		} else {
			nextDistance += 200;
		}
	}

	/// <summary>
	/// Sets starting values: the secret door begins locked, stockNew is true, and all equip, store
	/// and population lists start empty.
	/// </summary>
	public void Main () {
		debugger = false;
		init = false;
		cursorInit = 0;
		keys = new bool[4];
		beenToMeta = false;
		beenToIC = false;
		friended = false;
		hubEnter = false;
		mrRabbitGone = false;
		secretDoorLocked = true;
		tutTitan = false;
		tutLvlup = false;
		tutHazard = false;
		tutPowerup = false;
		tutActive = false;
		tutStock = false;
		shopTut = false;
		equipTut = false;
		stockIteration = 0;
		stockNew = true;
		distanceList = new[]{50, 100, 200, 350, 500};
		distanceCount = 0;
		popList = new List<int> ();
		itemList = new List<StoreItem> ();
		activeEquip = new List<Upgrade> ();
		passiveEquip = new List<Upgrade> ();
	}
}
