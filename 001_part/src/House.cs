/*
 * Runs one house on the scrolling map. An ordinary house breeds a population, shows it through
 * text, particles and tint, and counts as invaded once its health is gone. A titan instead waits
 * for a population threshold, then activates and raises one stat level. Main fills the shared
 * references, default stats and sacArray. Start then takes a profile from HouseController for
 * ordinary houses. Update does the per-frame work, calling Grow, InvasionComplete and Activated as
 * conditions are met.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class House : MonoBehaviour
{
	public Game1SaveData upgradeScript;
	/// <summary>
	/// Slots read here are 6 (gauge on invasion), 7 (titan area damage) and 9 (bigger unique
	/// houses); Main swaps in the save data's own array.
	/// </summary>
	public Upgrade[] upgradesList = new Upgrade[19];
	public Game1Var varScript;
	public GameObject objectHover;
	public List<GameObject> objectSelect = new List<GameObject>();
	public GameObject lovePart;
	public GameObject part;
	public bool underInvasion;
	public bool invaded;
	public float attack;
	public float health;
	public float breedRate;
	public int gold;
	public bool unique;
	public bool special;
	public bool titan;
	public bool titanInit;
	public int titanType;
	public int titanRequire;
	/// <summary>
	/// Population a titan needs, indexed by the current level of its matching stat; Main fills six
	/// values.
	/// </summary>
	public int[] sacArray = new int[6];
	public bool activated;
	public GameObject specialPart;
	public GameObject invaderPart;
	public GameObject titanfallPart;
	public int population;
	public float populationFloat;
	public float breedingSpeed;
	public Transform sprite;
	public GameObject spriteMove;
	public Transform textPopulation;
	public float growRate;
	
	public virtual void Start()
	{
		textPopulation = transform.Find("Text Population");
		sprite = transform.Find("Sprite");
		if (unique && upgradesList[9].equipped)
		{
			// The multiplier is 0.5 × level + 2, so level 2 turns a population of 10 into 30; the
			// sprite's x and z are then doubled.
			population = (int)(population * ((0.5f * upgradesList[9].level) + 2));
			Vector3 scale = sprite.transform.localScale;
			scale.x = scale.x * 2;
			sprite.transform.localScale = scale;
			scale = sprite.transform.localScale;
			scale.z = scale.z * 2;
			sprite.transform.localScale = scale;
		}
		if (unique)
		{
			// Unique houses start invaded, so the invasion checks in Update never pay out for
			// them.
			invaded = true;
		}
		if (!titan)
		{
			// Non-titans get their particle child here; titans create theirs in Update, and Update
			// uses part in both branches.
			part = (GameObject) Instantiate(lovePart, (transform.position + new Vector3(0, 2.5f, -2)), Quaternion.Euler(-90, 0, 0));
			part.transform.parent = transform;
		}
		if (!unique && !titan)
		{
			// Only ordinary houses draw a weighted random profile; its stats replace the zeros
			// Main set.
			HouseController houseControl = (HouseController) GameObject.Find("House Controller").GetComponent("HouseController");
			HouseType houseProfile = houseControl.SetHouseType();
			attack = houseProfile.attack;
			health = houseProfile.health;
			breedRate = houseProfile.breed;
			gold = houseProfile.gold;
			((Renderer) sprite.GetComponent(typeof(Renderer))).material = houseProfile.sprite;
			if (health == 300)
			{
				((Sprite) sprite.GetComponent(typeof(Sprite))).uvAnimationTileY = 2;
			}
			special = houseProfile.special;
			if (special)
			{
				specialPart = (GameObject) Instantiate(houseProfile.specialPart, (transform.position + new Vector3(0, 0, -1)), transform.rotation);
				specialPart.transform.parent = transform;
			}
		}
		// populationFloat keeps the fractional growth; population is only its rounded copy,
		// refreshed each Update.
		populationFloat = population;
		// The 0.85 shrink comes after any doubling for unique houses, so both apply.
		sprite.transform.localScale = (sprite.transform.localScale * 0.85f);
	}
	
	public virtual void Update()
	{
		// Titan setup runs once, on the first Update. Range(1, 4) yields 1–3. Destroy takes effect
		// at the end of the frame, so the rest of the branch still runs.
		if (titan && !titanInit)
		{
			int rand = UnityEngine.Random.Range(1, 4);
			titanType = rand;
			breedRate = 1;
			if (rand == 1)
			{
				if (Game1Var.rabidityLvl >= 5)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
				spriteMove = (GameObject) Instantiate(Resources.Load("Titan Rabid"), (transform.position + new Vector3(0, 0, -1.5f)), Quaternion.Euler(90, 180, 0));
				spriteMove.transform.parent = transform;
				part = (GameObject) Instantiate(Resources.Load("PartRabid"), (transform.position + new Vector3(0, -1, 0)), Quaternion.Euler(90, 0, 0));
				part.transform.parent = transform;
				// For example, rabidity level 2 gives a requirement of 250.
				titanRequire = sacArray[Game1Var.rabidityLvl];
			}
			if (rand == 2)
			{
				if (Game1Var.virilityLvl >= 5)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
				spriteMove = (GameObject) Instantiate(Resources.Load("Titan Viril"), (transform.position + new Vector3(0, 0, -1.5f)), Quaternion.Euler(90, 180, 0));
				spriteMove.transform.parent = transform;
				part = (GameObject) Instantiate(Resources.Load("PartViril"), (transform.position + new Vector3(0, -1, 0)), Quaternion.Euler(90, 0, 0));
				part.transform.parent = transform;
				titanRequire = sacArray[Game1Var.virilityLvl];
			}
			if (rand == 3)
			{
				if (Game1Var.rushLvl >= 5)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
				spriteMove = (GameObject) Instantiate(Resources.Load("Titan Rush"), (transform.position + new Vector3(0, 0, -1.5f)), Quaternion.Euler(90, 180, 0));
				spriteMove.transform.parent = transform;
				part = (GameObject) Instantiate(Resources.Load("PartRush"), (transform.position + new Vector3(0, -1, 0)), Quaternion.Euler(90, 0, 0));
				part.transform.parent = transform;
				titanRequire = sacArray[Game1Var.rushLvl];
			}
			titanInit = true;
		}
		population = (int) Mathf.Round(populationFloat);
		if (!titan)
		{
			float ratio;
			if (population > 0)
			{
				// At population 50, emission is 0.0064 × 50 + 1.75 = 2.07 and the tint sits
				// halfway to pink; Color.Lerp clamps, so from 100 up the tint is full pink.
				part.particleSystem.emissionRate = ((0.0064f * population) + 1.75f);
				ratio = (0.01f * population);
				sprite.renderer.material.color = Color.Lerp(new Color(0.6f, 0.4f, 0.3f), new Color(1, 0.5f, 0.5f), ratio);
				((Sprite) sprite.GetComponent(typeof(Sprite))).framesPerSecond = 2;
			}
			else
			{
				// Negative population marks an occupation by the other side; the colour reaches
				// the second at -10.
				if (population < 0)
				{
					part.particleSystem.emissionRate = 0;
					ratio = (-0.1f * population);
					sprite.renderer.material.color = Color.Lerp(new Color(0.3f, 0.7f, 0.2f), new Color(0.2f, 1, 0.1f), ratio);
				}
				else
				{
					part.particleSystem.emissionRate = 0;
					sprite.renderer.material.color = new Color(0.25f, 0.25f, 0.25f);
					((Sprite) sprite.GetComponent(typeof(Sprite))).framesPerSecond = 0;
				}
			}
			// Size scales with signed population: 100 gives 1.22, and −10 gives 1.0.
			part.particleSystem.startSize = ((0.002f * population) + 1.02f);
			// Growth needs more than one inhabitant and a global total under 1000.
			if (population > 1 && Game1Var.totalPop < 1000)
			{
				Grow();
			}
			// Once at −2 or below, the value keeps falling by 4 per second.
			if (population <= -2)
			{
				populationFloat -= (4 * Time.deltaTime);
			}
			if (population >= 0)
			{
				((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).text = population.ToString();
				((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).fontSize = 100;
				((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).renderer.material.color = Color.white;
			}
			else
			{
				((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).text = (-population).ToString();
				((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).fontSize = 80;
				((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).renderer.material.color = new Color(0.5f, 1, 0.1f);
			}
			// Both checks are guarded by invaded, so each fires once. Ordinary houses need a
			// population of 0 or more, special ones at least 1.
			if (!invaded && !(health > 0) && population >= 0 && !unique && !special)
			{
				InvasionComplete();
			}
			if (!invaded && !(health > 0) && population >= 1 && !unique && special)
			{
				InvasionComplete();
			}
			// A house 17.5 units or more below the camera loses its population.
			if (transform.position.y - Camera.main.transform.position.y <= -17.5f)
			{
				populationFloat = 0;
			}
		}
		else
		{
			float ratio;
			if (!activated)
			{
				part.active = false;
				// The cast keeps the fraction: 125 of 250 gives a ratio of 0.5.
				ratio = ((float) population / titanRequire);
				spriteMove.renderer.material.color = Color.Lerp(new Color(0.3f, 0.3f, 0.3f), new Color(0.5f, 0.5f, 0.5f), ratio);
			}
			else
			{
				part.active = true;
				spriteMove.renderer.material.color = new Color(0.6f, 0.6f, 0.6f);
			}
			((TextMesh) textPopulation.GetComponent(typeof(TextMesh))).text = (population + "/") + titanRequire;
			if (!invaded && population >= 1)
			{
				invaded = true;
			}
			// Activated sets activated first, so it runs once.
			if (!activated && population >= titanRequire)
			{
				Activated();
			}
			if (transform.position.y - Camera.main.transform.position.y <= -17.5f)
			{
				populationFloat = 0;
			}
			// Titans drift up at 0.3 of camera speed, or 0.6 once activated; with upgrade 7 and
			// any population, 0.2 more is added below.
			if (!activated)
			{
				Vector3 tempPos = transform.position;
				tempPos.y = tempPos.y + (CameraMove.camVelocity * 0.3f) * Time.deltaTime;
				transform.position = tempPos;
			}
			else
			{
				Vector3 tempPos = transform.position;
				tempPos.y = tempPos.y + (CameraMove.camVelocity * 0.6f) * Time.deltaTime;
				transform.position = tempPos;
			}
			if (upgradesList[7].equipped && population > 0)
			{
				// Level 1 deals 9 health per second to every object tagged House within radius 5.
				float aoeDamage = 3.75f * upgradesList[7].level + 5.25f;
				
				Collider[] hitColliders = Physics.OverlapSphere (transform.position, 5f);
				for (int i = 0; i < hitColliders.Length; i++) {
					if (hitColliders [i].collider.gameObject.tag == "House") {
						House houseScript = (House) hitColliders [i].collider.gameObject.GetComponent ("House");
						houseScript.health -= aoeDamage * Time.deltaTime;
					}
				}
				if (population > 1 && Game1Var.totalPop < 1000) {
					Grow ();
				}
				Vector3 fallPos = transform.position;
				fallPos.y = fallPos.y + (CameraMove.camVelocity * 0.2f) * Time.deltaTime;
				transform.position = fallPos;
				// The titanfall effect shows only while the titan is activated, upgrade 7 is
				// equipped and its population is positive; otherwise it is hidden.
				if (!titanfallPart.active && activated) {
					titanfallPart.active = true;
				}
			}
			else
			{
				if (titanfallPart.active)
				{
					titanfallPart.active = false;
				}
			}
		}
	}
	
	public virtual void FixedUpdate()
	{
		// Populated ordinary houses wobble; all others snap back to the fixed facing.
		if (!titan && population >= 1)
		{
			shakeHouse(1);
		}
		else
		{
			sprite.eulerAngles = new Vector3(90, 180, 0);
		}
	}
	
	public virtual void Grow()
	{
		// Growth compounds: with modBreedRate 1, breedRate 1 and population 50, the rate is 1 × (1
		// + 0.7) = 1.7 per second.
		growRate = (Game1Stats.modBreedRate * breedRate) * ((0.02f * populationFloat) + 0.7f);
		populationFloat += growRate * Time.deltaTime;
		breedingSpeed = growRate;
	}
	
	public virtual void InvasionComplete()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "HouseInvaded");
		// MoneyController adds only a tenth of this amount to currGold.
		Game1Var.moneyControl.GainGold(gameObject, gold);
		Game1Var.housesInvaded++;
		if (upgradesList[6].equipped)
		{
			// The gauge gain is 0.625 × level + 1.875, e.g. 2.5 at level 1.
			NotificationCenter.DefaultCenter().PostNotification(this, "GainGauge", ((0.625f * upgradesList[6].level) + 1.875f));
			invaderPart.active = true;
		}
		invaded = true;
	}
	
	public virtual void Activated()
	{
		activated = true;
		// titanType 1–3 maps to rabidity, virility and rush, and the same number picks
		// LevelUpController's text and colour.
		if (titanType == 1)
		{
			Game1Var.rabidityLvl++;
			Game1Var.levelupControl.LevelUp(1);
		}
		if (titanType == 2)
		{
			Game1Var.virilityLvl++;
			Game1Var.levelupControl.LevelUp(2);
		}
		if (titanType == 3)
		{
			Game1Var.rushLvl++;
			Game1Var.levelupControl.LevelUp(3);
		}
	}
	
	public virtual void shakeHouse(float amount)
	{
		float waveSpeed = 25f;
		// The rotation adds up each step, so the sprite rocks back and forth at about 4 Hz (25
		// rad/s) with a peak of amount degrees per step.
		float wave = amount * Mathf.Sin(Time.time * waveSpeed);
		sprite.transform.Rotate(new Vector3(0, wave, 0));
	}
	
	public virtual void Main()
	{
		upgradeScript = (Game1SaveData) (GameObject.Find("Game 1 Save").GetComponent("Game1SaveData"));
		upgradesList = upgradeScript.upgradesList;
		varScript = (Game1Var) (GameObject.Find("Controller1").GetComponent("Game1Var"));
		objectHover = varScript.objectHover;
		objectSelect = varScript.objectSelect;
		lovePart = (GameObject) Resources.Load("Love Particles");
		underInvasion = false;
		invaded = false;
		attack = 0;
		health = 0;
		breedRate = 0;
		gold = 0;
		titanType = 0;
		sacArray = new int[] {50, 100, 250, 500, 777, 1000};
	}
}
