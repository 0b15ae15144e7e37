/*
 * Drives the VN1 scene through the Run launcher and checks what the novel shows: its lines, a
 * speaker's colour, page turns with their CG and music, and the load of VN2. The other two tests
 * call GenerateScript and BreakLine directly. Lines reads the text of every object tagged "Text
 * Line", in the order the tag search returns them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NovelTests
{
	static string[] Lines(string tag) { return GameObject.FindGameObjectsWithTag(tag).Select(l => l.guiText.text).ToArray(); }

	[Fact]
	public void TheNovelPrintsLinesChangesPageAndLoadsTheNextLevel()
	{
		Run.Start(Run.NewPrefs(), "VN1", "wait 0.1");
		Assert.Equal(new[] { "The rain had not stopped since the morning." }, Lines("Text Line"));

		// Return, space and a click on the CG are all fed as input. After them the page holds at
		// least three lines.
		Run.Do("key return", "key space", "click CG");
		string[] shown = Lines("Text Line");
		Assert.Equal("You came back.", shown[1]);
		Color girl = GameObject.FindGameObjectsWithTag("Text Line")[1].guiText.material.color;
		Assert.Equal(new[] { 1f, 0.8f, 0.7f }, new[] { girl.r, girl.g, girl.b });
		Assert.Equal("I sat down at the same machine as last time, the one by the window with the cracked\nplastic frame and the sticky keys.", shown[2]);
		PagePrinter printer = Run.Get<PagePrinter>("Script Creator");
		Assert.Equal(shown[2], printer.logText[2].guiText.text);
		// The expected start height is written as its steps down from 225, which come to 90.
		Assert.Equal(225 - 30 - 30 - 45 - 30, printer.lineStartHeight);

		// The second key shows TRANSITION, which turns the page: the CG swaps at 0.75 s, the overlay and first line at 1.5 s.
		Run.Do("key space", "key space", "wait 0.8");
		Assert.Equal("CGStreet", Run.Get<GUITexture>("CG").texture.name);
		Assert.Equal("CGCafe", Run.Get<GUITexture>("CG Overlay").texture.name);
		// This wait brings the page to 1.6 s, past the 1.5 s step, so the overlay has caught up
		// with the CG.
		Run.Do("wait 0.8");
		Assert.Equal("CGStreet", Run.Get<GUITexture>("CG Overlay").texture.name);
		Assert.Equal(new[] { "Outside, the street lights hummed." }, Lines("Text Line"));
		Assert.Equal("BGMNight", Run.Get<AudioSource>("BGM").clip.name);

		Run.Do("key space", "key space", "key space", "key space", "key space", "key space", "wait 1.6");
		Assert.Equal(new[] { "The room was exactly as I had left it." }, Lines("Text Line"));
		// Run.Do returns everything printed since the launch began, so these checks cover the
		// whole run. The spaces leave VN2 unloaded, and only return loads it.
		string printed = Run.Do("key space", "key space", "key space");
		Assert.DoesNotContain("level VN2", printed);
		printed = Run.Do("key return");
		Assert.EndsWith("level VN2", printed.TrimEnd());
		Assert.DoesNotContain("Exception", printed);
	}

	[Fact]
	public void ScriptsSplitIntoPagesOfNonEmptyLines()
	{
		Run.Start(Run.NewPrefs(), "VN1");
		// The script mixes \r\n and \n endings with blank lines, and the blank lines are dropped.
		// A NEWPAGE header's names gain a prefix, so Room becomes CGRoom.
		Chapter c = Run.Get<ScriptCreator>("Script Creator").GenerateScript("NEWPAGE: Cafe.CG Rain.BGM\r\nA b\r\n\r\nC\nNEWPAGE: Room.CG Night.BGM\n\nD");
		Assert.Equal(2, c.pages.Count);
		Assert.Equal(new[] { "A b", "C" }, c.pages[0].lines);
		Assert.Equal(new[] { "D" }, c.pages[1].lines);
		Assert.Equal("CGRoom", c.pages[1].cg.name);
		Assert.Equal("BGMNight", c.pages[1].bgm.name);
	}

	[Fact]
	public void BreakLineWrapsAtSpacesWithRowsOfAtMostTheLength()
	{
		Run.Start(Run.NewPrefs(), "VN1");
		PagePrinter printer = Run.Get<PagePrinter>("Script Creator");
		string first = new string('a', 89);
		string second = string.Join(" ", Enumerable.Repeat("bbbbbbbbbb", 8)) + " ab";
		// First is 89 characters, so adding a space and ten b's would pass 90. Second is 8 × 10 +
		// 7 spaces + 3 = 90 characters, so " c" has to go to a third row.
		Assert.Equal(first + "\n" + second + "\nc", printer.BreakLine(first + " " + second + " c", 90));
		Assert.Equal(2, printer.lineRows);
	}
}
