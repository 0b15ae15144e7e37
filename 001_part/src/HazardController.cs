/*
 * Spawns hazards ahead of the camera one 3×3 block at a time. Each hazard's type is drawn with
 * weights that are quadratic in distance travelled.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class HazardType
{
	public string name;
	
	public float slow;
	public float damage;
	
	public Material sprite;
	public GameObject part;
	
	public float co1;
	public float co2;
	public float co3;
	public float rate;
}

/// <summary>
/// Update recomputes the cumulative weights and then, once the controller is less than 60 units
/// above the camera, spawns into the block and moves up by 3 × yBound. It repeats this until it is
/// far enough ahead again.
/// </summary>
public class HazardController : MonoBehaviour
{
	public List<Vector3> locations;
	public float xBound = 10; //Left to right
	public float yBound = 13; //Top to bottom
	
	//===Script Reference===//
	public Game1SaveData upgradeScript;
	//===Script Reference===//
	
	//===Equipped Upgrades===//
	public Upgrade[] upgradesList = new Upgrade[19];
	
	public HazardType[] hazardList;
	
	public float totalRate;
	
	public virtual void Start()
	{
		var x = -xBound;
		var y = -yBound;
		
		// Builds the 9 grid offsets from bounds 10 and 13: x takes -10, 0 and 10 in each row, and
		// y takes -13, 0 and 13. After x = 10, adding 10 gives 20, which exceeds 10.1, so x wraps
		// to -10 and y steps up.
		for (int i=0; i<9; ++i)
		{
			var v = new Vector3();
			v.x = x;
			v.y = y;
			v.z = 0;
			
			locations.Add(v);
			
			x += xBound;
			if (x > xBound + 0.1f)
			{
				x = -xBound;
				y += yBound;
			}
		}
	}
		 
	public virtual void Update()
	{
		CalculateHazardRates();
		
		if (transform.position.y - Camera.main.transform.position.y < 60)
		{
			RandomSpawn();

			var b = transform.position.y + yBound*3;
			
			var p = transform.position;
			p.y = b;
			transform.position = p;
		}
	}
	
	public virtual void RandomSpawn()
	{
		// The int overload excludes its upper bound, so each block gets 0 or 1 hazard.
		var locCount = Random.Range(0, 2);
		var locChosen = new List<Vector3>();
		
		for (int i=0; i<locCount; ++i)
		{
			var l = new Vector3(1,1,1);
			var stop = false;
			
			while (stop == false)
			{
				l = locations[Random.Range(0,9)];
				
				if (locChosen.Contains(l) == false)
				{
					locChosen.Add(l);
					stop = true;
				}
			}
			
			// Each hazard lands at its grid cell plus up to ±2.5 units of jitter in x and y,
			// rotated 45°.
			var h = Instantiate(Game1Var.prefabHazard, l + transform.position + new Vector3((Random.value-0.5f)*5, (Random.value-0.5f)*5, 0), Quaternion.Euler(0,0,45)) as GameObject;
			
			var hz = h.GetComponent("Hazard") as Hazard;
		
			var ht = SetHazardType();
			
			hz.slow = ht.slow;
			hz.damage = ht.damage;
			hz.sprite = hz.transform.Find("Sprite");
			
			hz.sprite.renderer.material = ht.sprite;
			if (ht.part != null) Instantiate(ht.part, h.transform.position, h.transform.rotation);
		}
	}
	
	public virtual void CalculateHazardRates()
	{
		var s = Game1Var.distanceTravelled/250;
		
		var m = 0f;
		totalRate = 0;
		
		for (int i=0; i<hazardList.Length; ++i)
		{
			// s is distance over 250. The weight is co1·s² + co2·s + co3, clamped at 0, and is
			// then turned into a running total. Weights 2 and 3 are stored as 2 and 5, with
			// totalRate 5.
			hazardList[i].rate = hazardList[i].co1 * s * s + hazardList[i].co2 * s + hazardList[i].co3;
			
			if (hazardList[i].rate < 0) hazardList[i].rate = 0;
			
			m = totalRate;
			totalRate += hazardList[i].rate;
			
			hazardList[i].rate = hazardList[i].rate + m;
		}
	}
	
	public virtual HazardType SetHazardType()
	{
		var i = 0;
		
		// The scan stops at the first entry whose running total reaches c. With totalRate 5 and
		// Random.value 0.5, c is 2.499, which passes 2 and stops at index 1. The 0.001 keeps c
		// below the last total when Random.value is 1, and gives index 0 when every weight is 0.
		var c = Random.value*totalRate - 0.001f;
		
		while (hazardList[i].rate < c)
		{
			i++;
		}
		
		return hazardList[i];
	}
	
	public virtual void Main()
	{
		locations = new List<Vector3>();
		
		upgradeScript = GameObject.Find("Game 1 Save").GetComponent("Game1SaveData") as Game1SaveData;
		upgradesList = upgradeScript.upgradesList;
	}
}
