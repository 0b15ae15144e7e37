/*
 * Computes the shared static multipliers that other scripts read for attack, control size, health,
 * breeding, speed, gauge and gold gain, start rate and CC. Inputs are the rabidity, virility and
 * rush levels, the power-up timers, the heat flag and equipped upgrades. Start resets every
 * multiplier to 1 and works out the ones that are not refreshed each frame, and Update recomputes
 * the rest. Main sets the save reference, resets the values and clears theHeatIsOn.
 */
using UnityEngine;

[System.Serializable]
public class Game1Stats : MonoBehaviour //all rabbit stats. edited by upgrades and rabidity levels
{
	public Game1SaveData upgradeScript; //load upgradesList from script
	public Upgrade[] upgradesList = new Upgrade[19]; //access upgrades

	[System.NonSerialized]
	public static float modAttack;
	[System.NonSerialized]
	public static float modControlSize;
	[System.NonSerialized]
	public static float modHealth;
	[System.NonSerialized]
	public static float modBreedRate;
	[System.NonSerialized]
	public static float modSpeed;
	[System.NonSerialized]
	public static float modGaugeRate;
	[System.NonSerialized]
	public static float modGoldRate;
	[System.NonSerialized]
	public static float modStartRate;
	[System.NonSerialized]
	public static float modCC;
	[System.NonSerialized]
	public static float modStartSize; //not used
	[System.NonSerialized]
	public static bool theHeatIsOn;



	public void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "TokenAcquired");

		modAttack = 1;
		modControlSize = 1;
		modHealth = 1;
		modBreedRate = 1;
		modSpeed = 1;
		modGaugeRate = 1;
		modGoldRate = 1;
		modGaugeRate = 1;
		modStartRate = 1;
		modCC = 1;

		upgradesList = upgradeScript.upgradesList;

		// These rates are worked out only once at start, so level changes later don't update them
		// except control size, which a token refreshes; gauge and gold rates follow power-ups in Update.
		ControlSize();
		GaugeRate();
		GoldRate();
		StartRate();
		CC();
	}

	public void Update()
	{
		Attack();
		Health();
		BreedRate();
		Speed();
		GaugeRate();
		GoldRate();
		// The list is refreshed after the calculations, so each frame's values use the list taken
		// in the previous frame or in Start.
		upgradesList = upgradeScript.upgradesList;
	}

	public void TokenAcquired(int tokenType)
	{
		ControlSize();
	}



	public void Attack()
	{
		float modAttack_rab = 1; // multiplier
		float modAttack_heat = 1;
		// Level 0 keeps 1 rather than the formula's 1.2. Rabidity 2 gives 2.65 and heat with
		// upgrade 2 at level 3 gives 2.5, so attack is 6.625; berserk overrides everything with
		// 1000.
		if (Game1Var.rabidityLvl != 0) modAttack_rab = 0.725f*Game1Var.rabidityLvl+1.2f;
		if (theHeatIsOn) modAttack_heat = 0.25f*upgradesList[2].level+1.75f;
		modAttack = modAttack_rab*modAttack_heat;

		if (Game1Var.berserk > 0) modAttack = 1000;
	}

	public void ControlSize()
	{
		float modControlSize_rab = 1;

		if (Game1Var.rabidityLvl != 0) modControlSize_rab = 0.725f*Game1Var.rabidityLvl+1.2f;
		modControlSize = modControlSize_rab;
	}

	public void Health()
	{
		float modHealth_vir = 1;

		// Virility 1 gives 1.33, while level 0 keeps 1 rather than 0.9125.
		if (Game1Var.virilityLvl != 0) modHealth_vir = 0.4175f*Game1Var.virilityLvl+0.9125f;
		modHealth = modHealth_vir;
	}

	public void BreedRate()
	{
		float modBreedRate_vir = 1;
		float modBreedRate_heat = 1;
		float modBreedRate_invul = 1;

		if (Game1Var.virilityLvl != 0) modBreedRate_vir = 0.4175f*Game1Var.virilityLvl+0.9125f;
		if (theHeatIsOn) modBreedRate_heat = 0.3f*upgradesList[2].level+3.25f;
		if (Game1Var.invulnerable > 0) modBreedRate_invul = 3.33f;
		// The three factors multiply, so virility 1 with invulnerability gives 1.33 times 3.33,
		// about 4.43.
		modBreedRate = modBreedRate_vir*modBreedRate_heat*modBreedRate_invul;
	}

	public void GaugeRate()
	{
		float modGaugeRate_rush = 1;
		float modGaugeRate_haste = 1;

		// Rush 2 gives 1.7475, and with haste that becomes 6.99.
		if (Game1Var.rushLvl != 0) modGaugeRate_rush = 0.4175f*Game1Var.rushLvl+0.9125f;
		if (Game1Var.haste > 0) modGaugeRate_haste = 4;
		modGaugeRate = modGaugeRate_rush*modGaugeRate_haste;
	}

	public void GoldRate()
	{
		if (Game1Var.berserk > 0)
		{
			modGoldRate = 2;
		}
		else modGoldRate = 1;
	}

	public void Speed()
	{
		float modSpeed_rush = 1;
		float modSpeed_heat = 1;
		if (Game1Var.rushLvl != 0) modSpeed_rush = 0.4175f*Game1Var.rushLvl+0.9125f;
		if (theHeatIsOn) modSpeed_heat = 0.25f*upgradesList[2].level+1.75f;
		modSpeed = modSpeed_rush*modSpeed_heat;
		// Haste triples the rush and heat product after it is formed, so rush 1 alone under haste
		// gives 3.99.
		if (Game1Var.haste > 0) modSpeed *= 3;
	}

	public void StartRate()
	{
		// Stays at 1 from Start when the upgrade is not equipped; level 2 gives 2.
		if (upgradesList[9].equipped)
		{
			modStartRate = 0.5f*upgradesList[9].level+1;
		}
	}

	public void CC()
	{
		if (upgradesList[16].equipped)
		{
			// Level 1 gives 0.13, and when the upgrade is not equipped the value stays at 1.
			modCC = -0.2f*upgradesList[16].level+0.33f;
		}
	}

	public void Main()
	{
		upgradeScript = (Game1SaveData)GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
		upgradesList = upgradeScript.upgradesList;

		modAttack = 1;
		modControlSize = 1;
		modHealth = 1;
		modBreedRate = 1;
		modSpeed = 1;
		modGaugeRate = 1;
		modGoldRate = 1;
		modStartRate = 1;
		modCC = 1;
		modStartSize = 1;

		theHeatIsOn = false;
	}
}
