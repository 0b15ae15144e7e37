/*
 * Drives the shop scene: the three rolled items and their prices, a refused and then a paid
 * purchase, a restock reel, lucky rows, and the non-public BreakLine reached through reflection.
 * Costs and Cost restate the expected price rule: the cost for the upgrade's level, doubled for
 * actives. For example, a level-2 active costs 1250 × 2 = 2500.
 */
using System.IO;
using System.Reflection;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Indexed by an upgrade's current level. Level 5 has no entry, so Cost is only reached after
	/// the level is asserted to be below 5.
	/// </summary>
	static readonly int[] Costs = { 500, 750, 1250, 2000, 4000 };

	static int Cost(Upgrade u) { return Costs[u.level] * (u.active ? 2 : 1); }

	[Fact]
	public void ItemsAreRolledSelectedAndBought()
	{
		string prefs = Run.NewPrefs();
		Run.Start(prefs, "shop", "wait 0.1");
		Game1SaveData save = Run.Get<Game1SaveData>("Game 1 Save");
		Assert.Equal(3, save.itemList.Count);
		for (int i = 0; i < 3; i++) {
			StoreItem item = save.itemList[i];
			Upgrade u = save.upgradesList[item.upgrade];
			Assert.True(item.upgrade < 18 && u.level < 5 && !item.bought);
			Assert.Equal(u.level + 1, item.level);
			Assert.Equal(Cost(u), item.cost);
			Assert.Equal(item.cost.ToString(), Run.Get<UnityEngine.TextMesh>("Text Cost " + (i + 1)).text);
		}
		StoreItem first = save.itemList[0];
		Upgrade bought = save.upgradesList[first.upgrade];
		int level = bought.level;
		string saved = File.ReadAllText(prefs);

		// With the starting gold, selecting Item 1 and pressing confirm writes the prefs and shows
		// the item's name, level and blurb. It buys nothing and leaves confirm disabled.
		Run.Do("click \"Item 1\"", "click \"Buy Confirm Button\"");
		Assert.NotEqual(saved, File.ReadAllText(prefs));
		Assert.Equal(bought.name, Run.Get<UnityEngine.TextMesh>("Text Name").text);
		Assert.Equal(first.level.ToString(), Run.Get<UnityEngine.TextMesh>("Text Level").text);
		Assert.StartsWith(bought.blurb.Substring(0, 10), Run.Get<UnityEngine.TextMesh>("Text Blurb").text);
		Assert.True(Run.Get<Button>("Buy Confirm Button").disabled);
		Assert.Equal(level, bought.level);

		// With cost + 10 gold, the next confirm buys: 10 gold is left, the upgrade's level rises
		// by one, and the item shows as sold out.
		Game1SaveData.totalGold = first.cost + 10;
		Run.Do("wait 0.05", "click \"Buy Confirm Button\"");
		Assert.Equal(10, Game1SaveData.totalGold);
		Assert.Equal(level + 1, bought.level);
		Assert.True(first.bought);
		Assert.Equal("SOLD OUT!", Run.Get<UnityEngine.TextMesh>("Text Name").text);

		Game1SaveData.totalStock = 1;
		Game1SaveData.totalGold = 10000;
		// The single restock token spins reel 2, which selects Item 2 and disables buying and the
		// other restock. The reel stops between 0.7 and 0.9 s.
		Run.Do("wait 0.05", "click \"Restock Button 2\"");
		ShopControl control = Run.Get<ShopControl>("Shop Controller");
		Assert.Equal(0, Game1SaveData.totalStock);
		Assert.Equal("Item 2", ShopControl.selectedItem.name);
		Assert.False(control.stop2);
		Assert.True(Run.Get<Button>("Buy Confirm Button").disabled);
		Assert.True(Run.Get<Button>("Restock Button 1").disabled);
		Run.Do("wait 0.7");
		Assert.False(control.stop2);
		Run.Do("wait 0.2");
		Assert.True(control.stop2);
	}

	[Fact]
	public void CostFollowsTheLevelAndDoublesForActives()
	{
		Run.Start(Run.NewPrefs(), "shop", "wait 0.1");
		Game1SaveData save = Run.Get<Game1SaveData>("Game 1 Save");
		// With every upgrade at level 5 the last roll is kept at the top cost.
		for (int level = 0; level <= 5; level++) {
			// At level 5 the price index is clamped to 4, so items still roll at level 6, costing
			// 4000, or 8000 for actives.
			foreach (Upgrade u in save.upgradesList) u.level = level;
			// Clearing the list makes the reload roll three items afresh.
			save.itemList.Clear();
			Run.Do("load shop", "wait 0.05");
			Assert.Equal(3, save.itemList.Count);
			foreach (StoreItem item in save.itemList) {
				Assert.Equal(level + 1, item.level);
				Assert.Equal(Costs[System.Math.Min(level, 4)] * (save.upgradesList[item.upgrade].active ? 2 : 1), item.cost);
			}
		}

		// A reel spun while all are maxed still stops.
		Game1SaveData.totalStock = 1;
		// The length printed so far lets the check see only what this spin prints.
		int before = Run.Do().Length;
		string printed = Run.Do("wait 0.05", "click \"Restock Button 1\"", "wait 1").Substring(before);
		Assert.True(Run.Get<ShopControl>("Shop Controller").stop1);
		Assert.DoesNotContain("Exception", printed);
	}

	[Fact]
	public void LuckyRowsPayOnce()
	{
		Run.Start(Run.NewPrefs(), "shop", "wait 0.1");
		Game1SaveData save = Run.Get<Game1SaveData>("Game 1 Save");
		ShopControl control = Run.Get<ShopControl>("Shop Controller");
		Game1SaveData.totalGold = 0;

		// 1 and 2 alike, as a spin of reel 1 leaves the flags, then 2 and 3 alike after reel 3
		int[][] rows = { new[] { 7, 7, 9 }, new[] { 9, 7, 7 } };
		// Each pass writes a row and clears one flag. 0.2 s later, 777 is paid once, so gold reads
		// 777 and then 1554.
		for (int r = 0; r < 2; r++) {
			for (int i = 0; i < 3; i++) save.itemList[i].upgrade = rows[r][i];
			if (r == 0) control.lucky1 = false; else control.lucky2 = false;
			Run.Do("wait 0.2");
			Assert.Equal(777 * (r + 1), Game1SaveData.totalGold);
		}
		Assert.True(control.lucky1 && control.lucky2);

		// three alike: the item, no money
		int level = save.upgradesList[7].level;
		foreach (StoreItem item in save.itemList) item.upgrade = 7;
		control.lucky3 = false;
		string printed = Run.Do("wait 0.2");
		// Three alike adds no gold; instead it raises upgrade 7 by one level and marks all three
		// items bought.
		Assert.Equal(1554, Game1SaveData.totalGold);
		Assert.Equal(level + 1, save.upgradesList[7].level);
		Assert.True(save.itemList.TrueForAll(i => i.bought));
		Assert.Contains("3 in a ROWWW!", printed);
	}

	[Fact]
	public void BlurbsWrapAtWords()
	{
		Run.Start(Run.NewPrefs(), "shop", "wait 0.1");
		ShopControl control = Run.Get<ShopControl>("Shop Controller");
		MethodInfo breakLine = typeof(ShopControl).GetMethod("BreakLine", BindingFlags.Instance | BindingFlags.NonPublic);
		// Case 2 breaks after "aa" even though "aa bb" is 5 long. Case 3 keeps an overlong word
		// whole, and empty text stays empty.
		string[,] cases = {
			{ "a bb", "3", "a\nbb" },
			{ "aa bb cc", "5", "aa\nbb cc" },
			{ "abcdefgh ij", "3", "abcdefgh\nij" },
			{ "", "33", "" },
		};
		for (int i = 0; i < cases.GetLength(0); i++)
			Assert.Equal(cases[i, 2], breakLine.Invoke(control, new object[] { cases[i, 0], int.Parse(cases[i, 1]) }));
	}
}
