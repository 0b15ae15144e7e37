using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The levels loaded so far, in order.
	/// </summary>
	static string Levels(string run)
	{
		return string.Join(", ", run.Replace("\r", "").Split('\n').Where(l => l.StartsWith("level ")).Select(l => l.Substring(6)));
	}

	[Fact]
	public void SplashLeadsThroughMetaAndMenuToTitleSelectAndTheGame()
	{
		Assert.Equal("Splash", Levels(Run.Start(Run.NewPrefs(), "Splash", "wait 6")));
		Assert.Equal("Splash, menuMeta", Levels(Run.Do("wait 1")));
		// menu is reached without the save object: its TESTINIT goes to Init and back
		Assert.Equal("Splash, menuMeta, menu, Init, menu", Levels(Run.Do("click CONTINUE", "wait 1.2")));
		Assert.True(Run.Get<Game1SaveData>("Game 1 Save").init);
		Assert.False(Engine.FindAny("???").activeSelf);
		Run.Do("point SHOP");
		Assert.Equal("SHOP", MenuControl.hover.name);

		Run.Do("click PLAY", "wait 0.1");
		Assert.Equal(1, Game1SaveData.rounds);
		Assert.Equal("0m", Run.Get<TextMesh>("Text Record").text);
		string run = Run.Do("click Back", "wait 0.1", "click PLAY", "wait 0.1", "click Title");
		Assert.EndsWith("title select, menu, title select, game", Levels(run));
		Assert.Equal(2, Game1SaveData.rounds);

		// a later visit to menuMeta (the save object's Main cleared the first) shows the other object, whose Button
		// sends Press to ButtonMenu
		Run.Do("load menuMeta", "wait 0.1");
		Assert.True(Engine.FindAny("Meta").activeSelf);
		Run.Do("load menuMeta", "wait 0.1");
		Assert.False(Engine.FindAny("Meta").activeSelf);
		Assert.EndsWith("menuMeta, menu", Levels(Run.Do("click MENU", "wait 0.1")));

		Game1SaveData.secretDoorLocked = false;
		Run.Do("load menu", "wait 0.1", "click ???", "wait 1.1");
		Assert.EndsWith("menu, secret1", Levels(Run.Do()));
		Assert.EndsWith("quit\n", Run.Do("load menu", "wait 0.1", "click QUIT").Replace("\r", ""));
	}
}
