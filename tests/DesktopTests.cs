/*
 * Walks the windows98 desktop: the clock format, the blinking Flash object, the Home window and
 * menu, the Background menu's placement, the Start menu toggles, hover cursors, and closing the
 * note leading to finalScene. A later quit from InternetCafe3b on the same prefs ends in
 * windows98.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class DesktopTests
{
	/// <summary>
	/// Several asserts expect false here, so FindAny must also return inactive objects.
	/// </summary>
	static bool Active(string path) { return Engine.FindAny(path).activeSelf; }
	static Rect Inset(string path) { return Run.Get<GUITexture>(path).pixelInset; }

	[Fact]
	public void TheDesktopAnswersItsClicksAndTheNoteScreensOut()
	{
		string prefs = Run.NewPrefs();
		Run.Start(prefs, "windows98", "wait 0.1");
		Assert.Matches(new Regex("^(1[0-2]|[1-9]):[0-5][0-9] (AM|PM)$"), Run.Get<GUIText>("Clock").text);

		bool flash = Active("Flash");
		Run.Do("wait 1");
		Assert.NotEqual(flash, Active("Flash"));

		Run.Do("click \"Home Button\"", "wait 1", "click \"Home Button\"");
		Assert.False(Active("Home Window"));
		Run.Do("click \"Home Button\"");
		Assert.True(Active("Home Window"));
		Run.Do("click \"Home Button\" 1");
		Assert.Equal(new Rect(52, 514, 120, 178), Inset("Home Menu"));
		Run.Do("click Background 1");
		Assert.False(Active("Home Menu"));
		Assert.Equal(new Rect(512, 250, 117, 134), Inset("Background Menu"));
		Input.mousePosition = new Vector3(1000, 50, 0);
		Run.Do("down 1", "up 1");
		// At x 1000 the 117-wide menu would pass the 1024-pixel screen, so it opens leftward of
		// the pointer: 1000 - 117 = 883, and y stays 50.
		Assert.Equal(new Rect(883, 50, 117, 134), Inset("Background Menu"));

		Run.Do("click \"Start Button\"");
		Assert.False(Active("Background Menu"));
		Assert.True(Active("Start Menu"));
		Run.Do("click \"Start Button\"");
		Assert.False(Active("Start Menu"));
		Run.Do("click \"Start Button\"", "click Background");
		Assert.False(Active("Start Menu"));

		Run.Do("point \"Note Words\"");
		Assert.Equal("W95note", Cursor.current.name);
		Run.Do("point Background");
		Assert.Equal("W95mouseB", Cursor.current.name);
		Assert.EndsWith("level finalScene", Run.Do("click \"Note Close\"", "wait 2.6").TrimEnd());

		Assert.EndsWith("level windows98", Run.Start(prefs, "InternetCafe3b", "quit").TrimEnd());
	}
}
