/*
 * Sets the round count to 3 on the menu and follows the friend popup and the timed chat messages
 * on title select. It then checks the Steam button's full history box and that no spawner is left
 * in the shop.
 */
using UnityEngine;
using Xunit;

public class FriendTests
{
	/// <summary>
	/// Matches a leading bracketed stamp of digits, a colon and two digits, then a space, such as
	/// "[3:07] ".
	/// </summary>
	const string Stamp = @"^\[\d+:\d\d\] ";

	[Fact]
	public void ThirdRoundBringsThePopupAndTheMessagesUntilTheShop()
	{
		Run.Start(Run.NewPrefs(), "menu", "wait 0.1");
		Game1SaveData.rounds = 3;
		Run.Do("wait 3.4");
		// There is no popup 3.4 s after the rounds are set, and there is one by 5.6 s.
		Assert.Null(Engine.FindAny("Steam PopUp(Clone)"));
		Run.Do("wait 0.2", "wait 2");
		Assert.True(Run.Get<Game1SaveData>("Game 1 Save").friended);
		GUITexture popup = Run.Get<GUITexture>("Steam PopUp(Clone)");
		Assert.Equal(-384, popup.pixelInset.y, 0);
		Assert.True(popup.audio.isPlaying);

		Run.Do("load \"title select\"", "wait 8");
		Assert.Null(Engine.FindAny("Steam PopUp(Clone)"));
		Assert.Equal("", Run.Get<TextMesh>("Steam Text 5").text);
		Run.Do("wait 2.7");
		Assert.Matches(Stamp + "lol$", Run.Get<TextMesh>("Steam Text 5").text);

		Run.Do("wait 90");
		SteamButton button = Run.Get<SteamButton>("Steam Button");
		Assert.True(button.on);
		// Only the last five of the twelve messages, entries 7 to 11, stay on the five text lines.
		for (int i = 1; i <= 5; i++) Assert.Equal(button.stringList[6 + i], Run.Get<TextMesh>("Steam Text " + i).text);
		Assert.Matches(Stamp + "catch$", button.stringList[11]);
		Assert.Equal(0, Run.Get<TextMesh>("Steam Text 1").renderer.material.color.a);
		Assert.False(Engine.FindAny("Box Big").activeSelf);
		Run.Do("click \"Steam Button\"");
		Transform big = Engine.FindAny("Box Big").transform;
		Assert.True(big.gameObject.activeSelf);
		Assert.Equal(12, big.childCount);
		for (int i = 0; i < 12; i++) {
			Assert.Matches(Stamp, button.stringList[i]);
			Assert.Equal(button.stringList[i], big.GetChild(i).GetComponent<TextMesh>().text);
		}

		Run.Do("load shop", "wait 0.1");
		Assert.Null(Engine.FindAny("Steam Text Spawner(Clone)"));
	}
}
