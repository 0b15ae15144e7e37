/*
 * Checks the save round trip. A first start on a fresh prefs file prints NOKEY before Splash loads
 * and writes a default save, with Mercenary at level 1 as the only active upgrade. A second start
 * on that file gets the edited levels and equipment back.
 */
using System.IO;
using Xunit;

public class BootTests
{
	[Fact]
	public void FirstStartWritesTheSaveAndTheNextStartRestoresIt()
	{
		string prefs = Run.NewPrefs();
		string first = Run.Start(prefs, "Init");
		Assert.Contains("NOKEY\nlevel Splash", first.Replace("\r", ""));
		Assert.Contains("Game1SaveDataString", File.ReadAllText(prefs));
		Game1SaveData save = Run.Get<Game1SaveData>("Game 1 Save");
		Assert.Equal("Mercenary", save.upgradesList[0].name);
		Assert.Equal("Empty", save.upgradesList[18].name);
		Assert.Equal(1, save.upgradesList[0].level);
		Assert.Same(save.upgradesList[0], Assert.Single(save.activeEquip));

		save.upgradesList[4].level = 3;
		save.activeEquip.Clear();
		save.activeEquip.Add(save.upgradesList[4]);
		save.passiveEquip.Add(save.upgradesList[9]);
		Run.Do("load menu");

		Run.Start(prefs, "Init");
		save = Run.Get<Game1SaveData>("Game 1 Save");
		Assert.True(save.init);
		Assert.Equal(3, save.upgradesList[4].level);
		// Assert.Same means the restored equip lists hold the very entries of upgradesList, not
		// separate copies with equal fields.
		Assert.Same(save.upgradesList[4], Assert.Single(save.activeEquip));
		Assert.Same(save.upgradesList[9], Assert.Single(save.passiveEquip));
		Assert.Equal("Mercenary", save.upgradesList[0].name);
	}
}
