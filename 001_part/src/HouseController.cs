/*
 * HouseType holds one house profile. HouseController recomputes cumulative spawn weights from
 * distance travelled every frame, and SetHouseType either returns a rare special type or draws a
 * type by those weights.
 */
using System;
using UnityEngine;
[Serializable]
public class HouseType
{
	public string name;
	public bool special;
	public GameObject specialPart;
	public float health;
	public float attack;
	public float breed;
	public int gold;
	public Material sprite;
	public float co1;
	public float co2;
	public float co3;
	/// <summary>
	/// After CalculateHouseRates, this holds the running total up to and including this type, not
	/// its own weight.
	/// </summary>
	public float rate;
}
[Serializable]
public class HouseController : MonoBehaviour
{
	public Game1SaveData upgradeScript;
	public Upgrade[] upgradesList = new Upgrade[19];
	public HouseType[] houseTypeList;
	public float totalRate;
	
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
		float distance = (Game1Var.distanceTravelled / 250);
		float rate = 0;
		totalRate = 0;
		for (int i = 0; i < houseTypeList.Length; i++) {
			// Distance is measured in units of 250; each weight is a quadratic in it, clamped at
			// zero.
			houseTypeList[i].rate = houseTypeList[i].co1 * distance * distance + houseTypeList[i].co2 * distance + houseTypeList[i].co3;
			if (houseTypeList[i].rate < 0)
			{
				houseTypeList[i].rate = 0;
			}
			rate = totalRate;
			totalRate += houseTypeList[i].rate;
			// Weights 3, 1, 0 become cumulative rates 3, 4, 4, with totalRate 4.
			houseTypeList[i].rate += rate;
		}
	}
	
	public virtual HouseType SetHouseType()
	{
		HouseType houseType = null;
		// Range(1, 4) gives 1–3, so special types sit at indices 5–7.
		int i = UnityEngine.Random.Range(1, 4);
		float odds = 1;
		if (upgradesList[13].equipped)
		{
			// The base chance is 4.5%; at level 2 the odds are 1.5, giving 6.75%.
			odds = (0.25f * upgradesList[13].level) + 1;
		}
		if (UnityEngine.Random.value < odds * 0.045f)
		{
			houseType = houseTypeList[i + 4];
		}
		else
		{
			int k = 0;
			// The walk stops at the first cumulative rate not below the draw. Subtracting 0.001
			// keeps the draw under the last total, and a zero-weight type is never reached because
			// its predecessor stops first.
			float rand = (UnityEngine.Random.value * totalRate) - 0.001f;
			while (houseTypeList[k].rate < rand) {
				k++;
			}
			houseType = houseTypeList[k];
		}
		return houseType;
	}
	
	public virtual void Main()
	{
		upgradeScript = (Game1SaveData) (GameObject.Find("Game 1 Save").GetComponent("Game1SaveData"));
		upgradesList = upgradeScript.upgradesList;
	}
}
