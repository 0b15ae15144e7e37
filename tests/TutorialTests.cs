/*
 * Plays the tutorial scene through its typed intro, the OK button, the second set of texts and the
 * Continue pages into game. In the run it then checks the start cursor, the powerup and titan
 * hints, the active hint and the escape pause menu. A Time.timeScale of 0 marks each pause.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	[Fact]
	public void IntroTextsTypeOnTimeOkStartsThePartTwoAndARunsHintPausesUntilAClick()
	{
		Run.Start(Run.NewPrefs(), "tutorial", "wait 0.6");
		TextMesh first = Run.Get<TextMesh>("Text 1");
		// At 0.6 s Text 1 is only partly typed: 1 to 5 characters that begin the full line.
		Assert.InRange(first.text.Length, 1, 5);
		Assert.StartsWith(first.text, "Welcome, little warren!");
		Assert.Equal("", Run.Get<TextMesh>("Text 2").text);
		// OK appears between 9.6 and 10.1 s.
		Run.Do("wait 9");
		Assert.False(Engine.FindAny("OK Button").activeSelf);
		Run.Do("wait 0.5");
		Assert.True(Engine.FindAny("OK Button").activeSelf);
		Assert.Equal("...and your rabbits storm it!", Run.Get<TextMesh>("Text 4").text);

		Run.Do("click \"OK Button\"", "wait 3");
		Assert.False(Engine.FindAny("OK Button").activeSelf);
		Assert.False(Engine.FindAny("Text 1").activeSelf);
		Assert.Equal("Beaten houses pay gold.", Run.Get<TextMesh>("Text 5").text);
		Assert.Equal("", Run.Get<TextMesh>("Text 8").text);
		Assert.False(Engine.FindAny("Continue Button").activeSelf);
		// Continue appears between 3 and 9 s after OK is clicked.
		Run.Do("wait 6");
		Assert.True(Engine.FindAny("Continue Button").activeSelf);

		TutButton pages = Run.Get<TutButton>("Continue Button");
		// The first two clicks swap the background to page2 and then page3; the third loads game.
		Run.Do("click \"Continue Button\"");
		Assert.Same(pages.page2, Run.Get<Renderer>("Background").material.mainTexture);
		Run.Do("click \"Continue Button\"");
		Assert.Same(pages.page3, Run.Get<Renderer>("Background").material.mainTexture);
		Assert.Contains("level game", Run.Do("click \"Continue Button\"", "wait 0.5"));

		// The cursor points at the start house until rabbits are out.
		Assert.Equal(new Vector3(0, -4, -4.5f), Engine.FindAny("Tutorial Cursor").transform.position);
		TutorialController tut = Run.Get<TutorialController>("Tutorial Controller");
		// Dragging from Start House to End House sends rabbits out, which sets introTut and hides
		// the cursor.
		Run.Do("point \"Start House\"", "down", "point \"End House\"", "up", "wait 0.1");
		Assert.True(tut.introTut);
		Assert.False(Engine.FindAny("Tutorial Cursor").activeSelf);

		// The powerup within reach sideways is found at the first search, at 5 s; its hint points at it until a click.
		Run.Do("wait 5");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Engine.FindAny("Main Camera/Tut Powerup").activeSelf);
		Assert.Equal(new Vector3(-4, 20, -9), Engine.FindAny("Tutorial Cursor").transform.position);
		Run.Do("down", "up");
		Assert.False(Engine.FindAny("Main Camera/Tut Powerup").activeSelf);

		// A titan near the screen pauses the run on its hint; a click closes it, and no hint shows for 4 s.
		Run.Do("move Titan 8 8 0", "wait 5");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0.5f, Run.Get<Renderer>("Main Camera/Pause Overlay").material.color.a);
		Assert.Equal(0, Run.Get<ColorCorrectionCurves>("Main Camera").saturation);
		Assert.True(Engine.FindAny("Main Camera/Tut Titan").activeSelf);
		Assert.True(Game1SaveData.tutTitan);
		Run.Do("down", "up");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.8f, Run.Get<ColorCorrectionCurves>("Main Camera").saturation);
		Assert.False(Engine.FindAny("Main Camera/Tut Titan").activeSelf);
		// With the gauge at 60, the active hint shows between 3.5 and 4.5 s after the titan hint
		// closed.
		Game1Var.gauge = 60;
		Run.Do("wait 3.5");
		Assert.False(Engine.FindAny("Main Camera/Tut Active").activeSelf);
		Run.Do("wait 1");
		Assert.True(Engine.FindAny("Main Camera/Tut Active").activeSelf);
		Assert.True(Game1SaveData.tutActive);
		Run.Do("down", "up");

		// Escape opens the pause menu and closes it again.
		Run.Do("key escape");
		Assert.True(Engine.FindAny("Main Camera/Pause Menu").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Run.Do("key escape", "wait 0.05");
		Assert.False(Engine.FindAny("Main Camera/Pause Menu").activeSelf);
		Assert.Equal(1, Time.timeScale);
	}
}
