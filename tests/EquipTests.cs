/*
 * Loads the equip screen from a fresh save through Init and checks each click against the live
 * Game1SaveData lists. It then restarts on the same prefs file to read the choice back. Nums
 * reduces an equip list to its upgrade numbers so that lists can be compared.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EquipTests
{
	static int[] Nums(List<Upgrade> equipped) { return equipped.Select(u => u.num).ToArray(); }

	/// <summary>
	/// Hover shows the wrapped text and the preview; a click equips, a second unequips, a full slot swaps the display
	/// target's upgrade out; a display button unequips; the tabs switch groups; the next start has the choice.
	/// </summary>
	[Fact]
	public void EquipSwapAndUnequipUpgradesAndKeepTheChoice()
	{
		string prefs = Run.NewPrefs();
		Run.Start(prefs, "Init", "load equip", "wait 0.1", "point \"Actives/Select 2\"");
		Game1SaveData save = Run.Get<Game1SaveData>("Game 1 Save");
		Assert.Equal("ACTIVE HOLD: Increases breeding speed and\nmovement speed of rabbits. \n\nLevels increase stat gains.", Run.Get<TextMesh>("Text Blurb").text);
		Assert.Equal(2, EquipMovies.num);

		Run.Do("click \"Actives/Select 2\"", "wait 0.1");
		// The active slot holds one upgrade, so choosing 2 replaces the default Mercenary (entry
		// 0) and clears its equipped flag.
		Assert.Equal(new[] { 2 }, Nums(save.activeEquip));
		Assert.False(save.upgradesList[0].equipped);
		Assert.True(save.upgradesList[2].equipped);
		Run.Do("click \"Actives/Select 2\"");
		Assert.Empty(save.activeEquip);
		Assert.False(save.upgradesList[2].equipped);
		Assert.Equal("Empty", Run.Get<EquipDisplayButton>("Equip Display/Display Active").upgrade.name);
		// Upgrade 4 is left active here; the restart at the end expects it.
		Run.Do("click \"Actives/Select 4\"");

		Run.Do("click \"Actives/Tab Passives\"", "point \"Passives/Select 9\"");
		Assert.False(Run.Get<Transform>("Actives").gameObject.activeSelf);
		Assert.Equal("Background Passives", Run.Get<Renderer>("Background").material.mainTexture.name);
		Assert.Equal(new[] { 3 }, Enumerable.Range(0, 12).Where(i => Run.Get<Transform>("Equip Select/Passive Preview " + i).gameObject.activeSelf));

		Run.Do("click \"Passives/Select 6\"", "click \"Passives/Select 7\"", "click \"Passives/Select 8\"", "click \"Passives/Select 9\"", "wait 0.1");
		// With three passive slots, 6, 7 and 8 fill them, and 9 swaps out 6, the display target,
		// leaving 7, 8, 9.
		Assert.Equal(new[] { 7, 8, 9 }, Nums(save.passiveEquip));
		Assert.False(save.upgradesList[6].equipped);
		string printed = Run.Do("click \"Equip Display/Display Passive 1\"");
		// Unequipping 7 from the first display slot leaves 8 and 9, and the third slot then shows
		// Empty.
		Assert.Equal(new[] { 8, 9 }, Nums(save.passiveEquip));
		Assert.Equal("Empty", Run.Get<EquipDisplayButton>("Equip Display/Display Passive 3").upgrade.name);
		Assert.DoesNotContain("Exception", printed);

		Run.Start(prefs, "Init");
		save = Run.Get<Game1SaveData>("Game 1 Save");
		Assert.Same(save.upgradesList[4], Assert.Single(save.activeEquip));
		Assert.Equal(new[] { 8, 9 }, Nums(save.passiveEquip));
		Assert.Same(save.upgradesList[9], save.passiveEquip[1]);
	}
}
