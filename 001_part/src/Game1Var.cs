/*
 * Holds the game's shared state in statics (population, gold, gauge, powerup timers, upgrade
 * levels, scene and prefab references) and runs the mouse hover and house selection each frame.
 * Start registers for notifications, resets the statics, copies the equipped upgrades from
 * upgradeScript and samples population every 5 seconds. Start therefore needs upgradeScript
 * assigned, which Main does. Update selects houses, recounts rabbits, clamps the gauge, counts
 * down the powerup timers, refreshes the hover and copies the camera height into
 * distanceTravelled. GameOver stops the powerups and copies the run's gold and distance into
 * Game1SaveData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class Game1Var : MonoBehaviour
{
	//===Script Reference===//
	public Game1SaveData upgradeScript;
	//===Script Reference===//
	
	//===Equipped Upgrades===//
	public Upgrade[] upgradesList = new Upgrade[19];
	
	//====Dynamic Object references====/
	[NonSerialized] public static GameObject garbageDestroyer;
	
	//====Audio References + immutable====//
	[NonSerialized] public static float beat;
	[NonSerialized] public static GameObject soundApplause;
	[NonSerialized] public static GameObject soundCheer;
	[NonSerialized] public static GameObject soundTimewalk;
	[NonSerialized] public static GameObject soundDejavu;
	
	//====Mouse Interaction Variables====//
	public GameObject objectHover;
	public GameObject objectHoverOld; //For Mouse Over Sfx
	
	/// <summary>
	/// Houses picked while the left button is held. It holds at most 6, has no duplicates and takes
	/// only houses with population above 0. It is cleared 0.05 s after the button is released.
	/// </summary>
	public List<GameObject> objectSelect = new List<GameObject>();

	/// <summary>
	/// Seconds left on the hover hold. SetHover sets it to 0.15 whenever a house is near the
	/// cursor, and Update clears objectHover once it runs out, so the hover stays on for 0.15 s
	/// after the cursor leaves.
	/// </summary>
	public float noneSelected = 0;
	
	//====Rabbit Count====//
	[NonSerialized] public static bool isGameOver;
	
	/// <summary>
	/// Recomputed each frame by RabbitCount as externalPop plus the sum of house populations. Start
	/// resets externalPop to 0.
	/// </summary>
	[NonSerialized] public static int totalPop;
	[NonSerialized] public static int externalPop;
	/// <summary>
	/// One totalPop sample every 5 seconds, appended after the single 0 that Main puts in.
	/// </summary>
	public List<int> popList;
	public int internalPop;
	
	//====Stat Variables + Immutable====//
	[NonSerialized] public static float breedingSpeed;
	[NonSerialized] public static int currGold;
	/// <summary>
	/// Starts at 50 and is clamped to 0..100 at the top of each Update.
	/// </summary>
	[NonSerialized] public static float gauge;
	
	[NonSerialized] public static float distanceTravelled;
	[NonSerialized] public static int housesInvaded;
	
	//===Script References===//
	[NonSerialized] public static MoneyController moneyControl;
	[NonSerialized] public static LevelUpController levelupControl;
	[NonSerialized] public static PowerupController powerupControl;
	[NonSerialized] public static CameraFX cameraFX;
	
	//===Powerup Variables===//
	[NonSerialized] public static float berserk;
	/// <summary>
	/// Each powerup value is seconds remaining. Update counts them down and settles them at 0.
	/// </summary>
	[NonSerialized] public static float invulnerable;
	[NonSerialized] public static float haste;
	
	//===Upgrades/Equips===//
	[NonSerialized] public static int rabidityLvl;
	[NonSerialized] public static int virilityLvl;
	[NonSerialized] public static int rushLvl;
	
	//====Prefabs===//
	[NonSerialized] public static GameObject prefabRabbit;
	[NonSerialized] public static GameObject prefabEnemy;
	[NonSerialized] public static GameObject prefabPowerup;
	[NonSerialized] public static GameObject prefabHouse;
	[NonSerialized] public static GameObject prefabToken;
	[NonSerialized] public static GameObject prefabHazard;
	[NonSerialized] public static GameObject cursorHover;
	[NonSerialized] public static GameObject cursorTarget;
	[NonSerialized] public static GameObject explosionRabbit;
	[NonSerialized] public static GameObject explosionToken;
	[NonSerialized] public static GameObject summonRabbitgeddon;
	[NonSerialized] public static GameObject summonMother;
	[NonSerialized] public static GameObject summonHareicane;
	
	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "NewGameStart");
		NotificationCenter.DefaultCenter().AddObserver(this, "GameOver");
		NotificationCenter.DefaultCenter().AddObserver(this, "HouseInvaded");
		
		//===Pop Variables===/
		externalPop = 0;
		totalPop = 0;
		
		//===Stat Variables===/
		currGold = 0;
		gauge = 50.0f;
		distanceTravelled = 0;
		
		//===Upgrade/Equip Variables===/
		rabidityLvl = 0;
		virilityLvl = 0;
		rushLvl = 0;
		
		//===Equip Variables===//
		berserk = 0;
		invulnerable = 0;
		haste = 0;
		
		//====Equipped Upgrades====//
		upgradesList = upgradeScript.upgradesList;

		//===Mouse Interaction Variables===//
		isGameOver = false;

		objectHover = null;
		objectSelect.Clear();

		//===Pop Count===//
		InvokeRepeating("AddPopList", 0, 5);
	}

	public virtual void Update()
	{
		// Select runs before SetHover, so its house test uses the objectHover left by the previous
		// frame's SetHover.
		Select();
		RabbitCount();
		
		//====Rabbit Gauge======//
		if (gauge < 0) gauge = 0;
		if (gauge > 100) gauge = 100;
		
		// A timer may step just below zero, for example 0.01 minus 0.016 gives -0.006. The next
		// frame takes the else branch and sets it to exactly 0.
		if (berserk > 0) berserk -= Time.deltaTime;
		else berserk = 0;
		
		if (invulnerable > 0) invulnerable -= Time.deltaTime;
		else invulnerable = 0;
		
		if (haste > 0) haste -= Time.deltaTime;
		else haste = 0;
		
		SetHover();
		// objectHover is only cleared after noneSelected runs out, so a brief miss by the cursor
		// does not drop the hover.
		if (noneSelected > 0) noneSelected -= Time.deltaTime;
		else objectHover = null;
		
		// The camera's world y is the run's distance. GarbageDestroyer and HazardController
		// position themselves from this value.
		distanceTravelled = Camera.main.transform.position.y;
	}
	
	public virtual void Select()
	{
		// Holding the button and dragging across houses adds each one in turn, until 6 are held.
		if (objectHover != null && objectHover.tag == "House" && objectSelect.Contains(objectHover) == false && Input.GetMouseButton(0) && objectSelect.Count < 6)
		{
			var h = objectHover.GetComponent(typeof(House)) as House;
			// Houses with no population cannot be selected.
			if (h.population > 0) objectSelect.Add(objectHover);
		}
		
		// The clear is delayed by 0.05 s with Invoke rather than run in the same frame, so the
		// selection is still readable just after the release.
		if (Input.GetMouseButtonUp(0)) Invoke("UnSelect", 0.05f);
	}
	
	public virtual void UnSelect()
	{
		objectSelect.Clear();
	}
	
	public virtual void SetHover()
	{
		GameObject closest = null;
		// Starting at 100 means only houses with squared distance under 100, so closer than 10
		// units, can become closest.
		var dis = 100.0f;
		// If the ray hits nothing, distances are measured from the origin.
		var mousePos = new Vector3(0,0,0);

		var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		var hit = new RaycastHit();

		if (Physics.Raycast(ray, out hit))
			mousePos = hit.point;
		
		var houses = GameObject.FindGameObjectsWithTag("House");
		foreach(var house in houses)
		{
			// This is the squared distance in the x-y plane only; z is ignored and no square root
			// is taken.
			var heuristic = (house.transform.position.x-mousePos.x)*(house.transform.position.x-mousePos.x) + (house.transform.position.y-mousePos.y)*(house.transform.position.y-mousePos.y);
			if (heuristic < dis)
			{
				dis = heuristic;
				closest = house;
			}
		}
		
		// The threshold is on the squared distance, so it is about 4.47 units. A house at dx 3, dy
		// 3 scores 18 and is hovered. A house at dx 4, dy 3 scores 25, which makes it closest but
		// leaves it unhovered.
		if (dis <= 20)
		{
			noneSelected = 0.15f;
			objectHover = closest;
		}
	}
	
	public virtual void RabbitCount()
	{
		internalPop = 0;
		GameObject[] houses = GameObject.FindGameObjectsWithTag("House");
		foreach(var house in houses)
		{
			var h = house.GetComponent(typeof(House)) as House;

			// Negative house populations are skipped rather than subtracted.
			if (h.population >= 0) internalPop += h.population;
		}

		totalPop = externalPop + internalPop;
	}
	
	public virtual void AddPopList()
	{
		popList.Add(totalPop);
	}
		
	/// <summary>
	/// Runs on the GameOver notification. It zeroes the powerups and stores the run's gold and
	/// distance in Game1SaveData's static fields.
	/// </summary>
	public virtual void GameOver()
	{
		berserk = 0;
		invulnerable = 0;
		haste = 0;
		
		Game1SaveData.lastGold = Game1Var.currGold;
		Game1SaveData.lastDistance = Game1Var.distanceTravelled;
	}
	
	/// <summary>
	/// Resolves scene objects by name or path and loads prefabs from Resources. Each named object
	/// must exist, or the GetComponent chained onto GameObject.Find fails. It also sets beat, the
	/// pulse period in seconds that GlowRave counts down.
	/// </summary>
	public virtual void Main()
	{
		upgradeScript = GameObject.Find("Game 1 Save").GetComponent("Game1SaveData") as Game1SaveData;
		upgradesList = upgradeScript.upgradesList;

		//====Dynamic Object references
		garbageDestroyer = GameObject.Find("Garbage Destroyer");
		
		//====Sound References
		beat = 0.4293551f;
		soundApplause = GameObject.Find("Main Camera/Sounds/Applause");
		soundCheer = GameObject.Find("Main Camera/Sounds/Cheer");
		soundTimewalk = GameObject.Find("Main Camera/Sounds/Timewalk");
		soundDejavu = GameObject.Find("Main Camera/Sounds/Dejavu");

		//====Pop References
		popList = new List<int>();
		// The list starts with a 0 entry ahead of the timed samples.
		popList.Add(0);

		//====Stat References
		housesInvaded = 0;

		//===Script References===//
		moneyControl = GameObject.Find("Money Controller").GetComponent(typeof(MoneyController)) as MoneyController;
		levelupControl = GameObject.Find("Levelup Controller").GetComponent(typeof(LevelUpController)) as LevelUpController;
		powerupControl = GameObject.Find("Powerup Controller").GetComponent(typeof(PowerupController)) as PowerupController;
		cameraFX = Camera.main.GetComponent(typeof(CameraFX)) as CameraFX;

		//===Prefab References
		prefabRabbit = Resources.Load("Rabbit Base") as GameObject;
		prefabEnemy = Resources.Load("Enemy Base") as GameObject;
		prefabPowerup = Resources.Load("Powerup Base") as GameObject;
		prefabHouse = Resources.Load("House Base") as GameObject;
		prefabToken = Resources.Load("Token Base") as GameObject;
		prefabHazard = Resources.Load("Hazard Base") as GameObject;
		cursorHover = Resources.Load("Cursor Hover") as GameObject;
		cursorTarget = Resources.Load("Cursor Target") as GameObject;
	}
}
