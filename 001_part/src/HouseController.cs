using System;
using UnityEngine;
/// <summary>
/// Spawn profile; co1..co3 are quadratic weight coefficients and rate holds the cumulative weight
/// after CalculateHouseRates.
/// </summary>
[Serializable]
public class HouseType
{
	public string name = default(string);
	public bool special = default(bool);
	public GameObject specialPart = default(GameObject);
	public float health = default(float);
	public float attack = default(float);
	public float breed = default(float);
	public int gold = default(int);
	public Material sprite = default(Material);
	public float co1 = default(float);
	public float co2 = default(float);
	public float co3 = default(float);
	public float rate = default(float);
}
[Serializable]
public class HouseController : MonoBehaviour
{
	public Game1SaveData upgradeScript = default(Game1SaveData);
	public Upgrade[] upgradesList = new Upgrade[19];
	public HouseType[] houseTypeList = default(HouseType[]);
	public float totalRate = default(float);
	
	public virtual void Start()
	{
		upgradesList = upgradeScript.upgradesList;
	}
	
	public virtual void Update()
	{
		CalculateHouseRates();
	}
	
	public virtual void CalculateHouseRates()
	{
		// Distance is measured in 250-unit steps, so the weights change as the run goes on.
		float distance = (Game1Var.distanceTravelled / 250);
		float rate = default(float);
		rate = 0;
		totalRate = 0;
		int i = 0; int cnt = houseTypeList.Length; while (i < cnt) {
			// Weight = co1*d*d + co2*d + co3, clamped at 0.
			houseTypeList[i].rate = (((((houseTypeList[i].co1 * distance) * distance) + (houseTypeList[i].co2 * distance)) + houseTypeList[i].co3));
			if ((houseTypeList[i].rate < 0))
			{
				houseTypeList[i].rate = 0;
			}
			// Turns each rate into a running total, e.g. weights 2, 3, 5 give 2, 5, 10 and
			// totalRate 10.
			rate = totalRate;
			totalRate += houseTypeList[i].rate;
			houseTypeList[i].rate += rate;
			++i;
		}
	}
	
	public virtual HouseType SetHouseType()
	{
		HouseType generateName = null;
		// Rare special pick is index 5, 6 or 7, so houseTypeList needs at least 8 entries.
		int i = UnityEngine.Random.Range(1, 4);
		float odds = default(float);
		odds = 1;
		if (upgradesList[13].equipped)
		{
			odds = (0.25f * upgradesList[13].level) + 1;
		}
		// Base chance 4.5 percent, e.g. level 4 gives 2 * 0.045 = 9 percent.
		if ((UnityEngine.Random.value < (odds * 0.045f)))
		{
			generateName = (houseTypeList[i + 4]);
		}
		else
		{
			int k = default(int);
			k = 0;
			float rand = default(float);
			// The small offset keeps rand below the last cumulative rate, so the scan stops inside
			// the array when totalRate is positive.
			rand = (UnityEngine.Random.value * totalRate) - 0.001f;
			while (houseTypeList[k].rate < rand) {
				k++;
			}
			generateName = houseTypeList[k];
		}
		return generateName;
	}
	
	public virtual void Main()
	{
		upgradeScript = (Game1SaveData) (GameObject.Find("Game 1 Save").GetComponent("Game1SaveData"));
		upgradesList = upgradeScript.upgradesList;
	}
}
