/*
 * Runs the first game's scene and checks the statics in Game1Var, Game1Stats and Game1SaveData
 * against worked values. These cover sends and invasions, the game-over save, send sizes, clearing
 * below the camera, the selection cap, hover range, titans, hazards, breaches, milestones, stat
 * modifiers and weighted picks. Each case is set up by writing those statics and scene fields
 * directly, then letting time pass with waits.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Game1Tests
{
	/// <summary>
	/// Four Run commands joined by newlines. SendTo fills in the target and splits them, so
	/// SendTo("End House") presses on Start House, moves to End House and releases there.
	/// </summary>
	const string Send = "point \"Start House\"\ndown\npoint \"{0}\"\nup";

	static string SendTo(string target) { return Run.Do(string.Format(Send, target).Split('\n')); }

	static string[] Texts(string name)
	{
		// Gathers every Untagged object with that name, so that all the clones of a popup are read
		// and can be counted.
		return GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == name).Select(g => g.GetComponent<TextMesh>().text).ToArray();
	}

	static void NoHints() { Game1SaveData.tutTitan = Game1SaveData.tutHazard = Game1SaveData.tutPowerup = Game1SaveData.tutActive = true; }

	[Fact]
	public void ASendWearsTheTargetDownInvadesItForGoldAndARunWithoutRabbitsEnds()
	{
		Run.Start(Run.NewPrefs(), "game", "wait 0.5", "move Powerup 20 20 0");
		House end = Run.Get<House>("End House");
		end.health = 60;
		SendTo("End House");
		Run.Do("wait 0.1");
		Assert.Equal(11, Game1Var.externalPop);
		Assert.Equal("20", Run.Get<TextMesh>("Main Camera/GUI/Text Population").text);

		Run.Do("wait 2");
		Assert.Equal(0, Game1Var.externalPop);
		Assert.True(end.invaded);
		Assert.InRange(end.population, 5, 9);
		Assert.Equal(1, Game1Var.housesInvaded);
		// The invasion pays a tenth of the house's gold, shown in the gold counter and in a single
		// "+$" popup.
		Assert.Equal(end.gold / 10, Game1Var.currGold);
		Assert.Equal((end.gold / 10).ToString(), Run.Get<TextMesh>("Main Camera/GUI/Text Gold").text);
		Assert.Equal(new[] { "+$" + end.gold / 10 }, Texts("Text Money(Clone)"));
		Assert.Equal(Game1Var.distanceTravelled.ToString("F0") + "m", Run.Get<TextMesh>("Main Camera/GUI/Text Distance").text);
		Assert.InRange(Game1Var.distanceTravelled, 2, 3);

		// The start house empties as it drops off screen, then the invaded one: no rabbit is left.
		string printed = Run.Do("wait 25");
		Assert.Contains("level gameOver", printed);
		Assert.DoesNotContain("Exception", printed);
		Assert.Equal(end.gold / 10, Game1SaveData.lastGold);
		Assert.Equal(1, Game1SaveData.housesInvaded);
		// After game over the save holds this run's gold, the one invaded house and a distance of
		// 19 to 23.
		Assert.InRange(Game1SaveData.lastDistance, 19, 23);
		Assert.True(Run.Get<Game1SaveData>("Game 1 Save").popList.Count > 3);
	}

	[Fact]
	public void SendSizeSelectionCapHoverRangeAndClearingBelowTheCamera()
	{
		Run.Start(Run.NewPrefs(), "game", "wait 0.5");
		House start = Run.Get<House>("Start House");

		// A send takes a third of the house plus 5, but never more than it holds.
		foreach (int[] send in new[] { new[] { 30, 15, 15 }, new[] { 3, 3, 0 } }) {
			// Each case is {held, sent, left}. 30 sends 30/3 + 5 = 15 and keeps 15; 3 would send
			// 3/3 + 5 = 6, capped to 3, leaving 0.
			start.populationFloat = send[0];
			Run.Do("wait 0.05");
			SendTo("End House");
			Assert.Equal(send[1], Game1Var.externalPop);
			Assert.Equal(send[2], start.populationFloat);
			Run.Do("wait 2");
		}

		// What falls 60 below the camera is cleared: houses destroyed, rabbits back in their pool.
		start.populationFloat = 10;
		Run.Do("wait 0.05");
		SendTo("End House");
		GameObject rabbit = GameObject.FindGameObjectWithTag("Rabbit");
		float below = Game1Var.distanceTravelled - 58;
		rabbit.transform.position = new Vector3(0, below, 0);
		Run.Do("move \"End House\" 20 " + below + " 0", "wait 0.05");
		Assert.False(rabbit.activeSelf);
		// Ten held sends 10/3 + 5 = 8 under integer division; the rabbit cleared below leaves 7
		// counted out.
		Assert.Equal(7, Game1Var.externalPop);
		Assert.Null(Engine.FindAny("End House"));

		// Dragging over seven houses with rabbits selects six.
		GameObject[] houses = GameObject.FindGameObjectsWithTag("House").Where(h => h.name == "House Base(Clone)").Take(7).ToArray();
		for (int i = 0; i < 7; i++) {
			houses[i].name = "H" + i;
			houses[i].GetComponent<House>().populationFloat = 10;
		}
		Run.Do("wait 2", "point H0", "down", "point H1", "point H2", "point H3", "point H4", "point H5", "point H6");
		// The drag stops selecting after six: H0 to H5 are kept in the order passed, and H6 is
		// left out.
		Assert.Equal(houses.Take(6), Run.Get<Game1Var>("Controller1").objectSelect);
		Run.Do("up", "wait 0.1");

		// The hover holds a house about 4.5 units around it.
		Game1Var var = Run.Get<Game1Var>("Controller1");
		// A point 3.5 units right of the house still hovers it; at 5.5 units it does not.
		Input.mousePosition = Camera.main.WorldToScreenPoint(start.transform.position + new Vector3(3.5f, 0, 0));
		Run.Do("wait 0.3");
		Assert.Same(start.gameObject, var.objectHover);
		Input.mousePosition = Camera.main.WorldToScreenPoint(start.transform.position + new Vector3(5.5f, 0, 0));
		Run.Do("wait 0.3");
		Assert.Null(var.objectHover);

	}

	[Fact]
	public void ATitanLevelsUpAHazardSlowsAndHurtsAndTheNextGoalIsBreached()
	{
		Run.Start(Run.NewPrefs(), "game", "wait 0.5");
		NoHints();
		House titan = Run.Get<House>("Titan");
		Run.Get<House>("Start House").populationFloat = 200;
		Run.Do("move Titan 0 8 0", "wait 0.05");
		SendTo("Titan");
		Run.Do("wait 3");
		// titanType 1, 2 or 3 raises rabidity, virility or rush by one, with popup ATTACK+,
		// DEFENCE+ or SPEED+ and the matching modifier: attack 1.925, health 1.33 or speed 1.33.
		int type = titan.titanType;
		Assert.True(titan.activated);
		int[] levels = { Game1Var.rabidityLvl, Game1Var.virilityLvl, Game1Var.rushLvl };
		Assert.Equal(1, levels[type - 1]);
		Assert.Equal(1, levels.Sum());
		Assert.Equal(new[] { new[] { "ATTACK+", "DEFENCE+", "SPEED+" }[type - 1] }, Texts("Text Popup(Clone)"));
		Assert.Equal(type == 1 ? 1.925f : 1, Game1Stats.modAttack, 3);
		Assert.Equal(type == 2 ? 1.33f : 1, Game1Stats.modHealth, 3);
		Assert.Equal(type == 3 ? 1.33f : 1, Game1Stats.modSpeed, 3);
		Assert.InRange(Run.Get<Renderer>("Main Camera/GUI/Level " + type + "-1").material.color.a, 0.9f, 1);
		// type % 3 + 1 is the next type round the cycle (for 3, 3 % 3 + 1 = 1), whose first level
		// marker stays clear.
		Assert.Equal(0, Run.Get<Renderer>("Main Camera/GUI/Level " + (type % 3 + 1) + "-1").material.color.a);

		// A hazard between the houses slows and hurts the rabbits inside it; leaving restores their speed.
		HazardController hazards = Run.Get<HazardController>("Hazard Controller");
		while (GameObject.FindGameObjectWithTag("Hazard") == null) hazards.RandomSpawn();
		Run.Do("move \"Hazard Base(Clone)\" 0 -1 0");
		Hazard hazard = Run.Get<Hazard>("Hazard Base(Clone)");
		SendTo("End House");
		Run.Do("wait 0.1");
		Rabbit[] inside = GameObject.FindGameObjectsWithTag("Rabbit").Select(r => r.GetComponent<Rabbit>()).Where(r => r.speedCC < 1).ToArray();
		Assert.NotEmpty(inside);
		Assert.All(inside, r => Assert.Equal(hazard.slow, r.speedCC, 3));
		Assert.All(inside, r => Assert.Equal(10 * Game1Stats.modHealth - hazard.damage / 0.02f / 2, r.health, 2));
		Run.Do("wait 4");
		Transform pool = Engine.FindAny("RabbitPool").transform;
		for (int i = 0; i < pool.childCount; i++) Assert.Equal(1, pool.GetChild(i).GetComponent<Rabbit>().speedCC);

		// A rabbit running past the next goal breaches it.
		Assert.Equal("50m", Run.Get<TextMesh>("Goal Next/Text Breach").text);
		Run.Get<House>("Start House").populationFloat = 10;
		// End House at y 53 lies past the 50 m goal, so the rabbits sent there cross it.
		Run.Do("move \"End House\" 0 53 0", "wait 0.05");
		SendTo("End House");
		Run.Do("wait 12");
		Assert.True(Game1SaveData.breached);
		Assert.Contains("50m\nBREACHED!", Texts("Text Popup(Clone)"));

		// The goal turned the collider off of the rabbit that crossed it; spawned again, it is whole.
		Rabbit spent = Enumerable.Range(0, pool.childCount).Select(i => pool.GetChild(i).GetComponent<Rabbit>()).First(r => !r.collider.enabled);
		Run.Get<House>("Start House").populationFloat = 300;
		Run.Do("move \"Start House\" 0 20 0", "wait 0.05");
		SendTo("End House");
		Assert.True(spent.gameObject.activeSelf);
		Assert.True(spent.collider.enabled);

		// The milestones pop as the camera passes them.
		Run.Do("move \"Main Camera\" 0 26 -30", "wait 0.05", "move \"Main Camera\" 0 51 -30", "wait 0.05");
		Assert.Contains("25m - great!", Texts("Text Popup(Clone)"));
		Assert.Contains("50m - fantastic!", Texts("Text Popup(Clone)"));
		Assert.DoesNotContain("100m - awesome!", Texts("Text Popup(Clone)"));
	}

	[Fact]
	public void StatFormulasUpgradesAtStartAndWeightedPicks()
	{
		Run.Start(Run.NewPrefs(), "Init");
		Game1SaveData save = Run.Get<Game1SaveData>("Game 1 Save");
		save.upgradesList[9].equipped = true;
		save.upgradesList[9].level = 2;
		save.upgradesList[16].equipped = true;
		save.upgradesList[16].level = 1;
		Run.Do("load game", "wait 0.1");
		NoHints();
		// Upgrades 9 and 16 are equipped before the game scene loads, so the scene starts with
		// start rate 2, modCC 0.13 and 60 rabbits in Start House.
		Assert.Equal(2, Game1Stats.modStartRate);
		Assert.Equal(0.13f, Game1Stats.modCC, 3);
		Assert.Equal(60, Run.Get<House>("Start House").population);

		Game1Var.rabidityLvl = 2;
		Game1Var.virilityLvl = 1;
		Game1Var.rushLvl = 3;
		Run.Do("wait 0.05");
		// At rabidity 2 attack is 2.65, against 1.925 at level 1; at rush 3 speed is 2.165,
		// against 1.33 at level 1.
		Assert.Equal(2.65f, Game1Stats.modAttack, 3);
		Assert.Equal(1.33f, Game1Stats.modHealth, 3);
		Assert.Equal(1.33f, Game1Stats.modBreedRate, 3);
		Assert.Equal(2.165f, Game1Stats.modSpeed, 3);

		// Haste and berserk picked up in play raise gauge and gold rates while they last.
		Game1Var.haste = Game1Var.berserk = 0.5f;
		Run.Do("wait 0.05");
		// With haste and berserk running, the gauge rate is four times modSpeed, 2.165 × 4 = 8.66,
		// and the gold rate is 2; 0.6 s later both are back to 2.165 and 1.
		Assert.Equal(8.66f, Game1Stats.modGaugeRate, 3);
		Assert.Equal(2, Game1Stats.modGoldRate);
		Run.Do("wait 0.6");
		Assert.Equal(2.165f, Game1Stats.modGaugeRate, 3);
		Assert.Equal(1, Game1Stats.modGoldRate);

		// Weights add up into running totals; a pick lands on a weighted type or, rarely, a special one (5 to 7).
		HouseController houses = Run.Get<HouseController>("House Controller");
		HouseType[] types = houses.houseTypeList;
		for (int i = 0; i < types.Length; i++) types[i].co1 = types[i].co2 = types[i].co3 = 0;
		types[0].co3 = 2;
		types[3].co3 = 3;
		houses.CalculateHouseRates();
		// Only co3 carries weight: type 0 adds 2 and type 3 adds 3, so the running totals are 2,
		// 2, 2, then 5 from type 3 on. Only types 0 and 3 own a nonzero range.
		Assert.Equal(new float[] { 2, 2, 2, 5, 5, 5, 5, 5 }, types.Select(t => t.rate));
		int[] picks = Enumerable.Range(0, 300).Select(i => Array.IndexOf(types, houses.SetHouseType())).ToArray();
		Assert.All(picks, k => Assert.Contains(k, new[] { 0, 3, 5, 6, 7 }));
		Assert.Contains(0, picks);
		Assert.Contains(3, picks);

		HazardController hazards = Run.Get<HazardController>("Hazard Controller");
		// Each pass gives all the weight to one hazard and expects fifty picks to return it, so
		// the zero-weight type is never picked.
		foreach (float[] weights in new[] { new float[] { 1, 0 }, new float[] { 0, 1000 } }) {
			hazards.hazardList[0].co1 = hazards.hazardList[0].co2 = hazards.hazardList[1].co1 = hazards.hazardList[1].co2 = 0;
			hazards.hazardList[0].co3 = weights[0];
			hazards.hazardList[1].co3 = weights[1];
			hazards.CalculateHazardRates();
			HazardType only = hazards.hazardList[weights[0] > 0 ? 0 : 1];
			Assert.All(Enumerable.Range(0, 50), i => Assert.Same(only, hazards.SetHazardType()));
		}
	}
}
