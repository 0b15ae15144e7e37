using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// The Windows 98 desktop: GUI textures by screen pixels, the higher z on top. The note's full-screen texture and
	/// flash lie under the desktop; its back, words, flash and close button lie over it.
	/// </summary>
	[Scene("windows98")]
	static void Windows98()
	{
		if (!Testinit()) return;
		MainCamera().With<Win95Mouse>();
		New("Global Controller Screenout").With<GlobalController>();

		GameObject flash = New("Flash", 0, 0, 0.1f).Gui(0, 0, 1024, 768);
		New("Note").Gui(0, 0, 1024, 768).With<Win95Note>(n => n.flsh = flash);
		GameObject backMenu = New("Background Menu", 0, 0, 7).Gui(0, 0, 117, 134).With<PopUpCloser>();
		New("Background", 0, 0, 1).Gui(0, 0, 1024, 768).With<BackgroundPopUp>(b => b.pop = backMenu);

		GameObject homeMenu = New("Home Menu", 0, 0, 7).Gui(0, 0, 120, 178).With<PopUpCloser>();
		GameObject window = New("Home Window", 0, 0, 6).Gui(100, 300, 300, 250).Off();
		New("Home Button", 0, 0, 2).Gui(20, 660, 64, 64).With<HomeButton>(h => {
			h.after = new Texture2D { name = "W95home" };
			h.highLighted = new Texture2D { name = "W95homeHighlighted" };
			h.pop = homeMenu;
			h.other = window;
		});

		// The start menu's picture takes in the start button, so a click on the button toggles it rather than closing it.
		GameObject startMenu = New("Start Menu").Off();
		New("Menu", 0, 0, 5, startMenu).Gui(0, 0, 170, 300).With<StartPopUp>();
		New("Shut Down", 0, 0, 6, startMenu).Gui(0, 30, 170, 30).With<Button>().With<ExitButton>(e => e.quit = true);
		New("Start Button", 0, 0, 2).Gui(0, 0, 54, 22).With<ButtonsControl>(b => b.popUp = startMenu);
		New("Clock", 0.95f, 0.02f, 2).With<GUIText>().With<Clock>();

		GameObject noteFlash = New("Note Flash", 0, 0, 4).Gui(620, 530, 340, 40).With<NoteFlash>();
		GameObject words = New("Note Words", 0, 0, 4).Gui(620, 220, 360, 300).With<NoteWords>();
		New("Note Back", 0, 0, 3).Gui(600, 200, 400, 400).With<NoteBack>(b => { b.flsh = noteFlash; b.words = words; });
		New("Note Close", 0, 0, 5).Gui(975, 578, 20, 20).With<NoteClose>(c => {
			c.tex1 = new Texture2D { name = "W95close" };
			c.tex2 = new Texture2D { name = "W95closeDown" };
		});
	}

	[Art]
	static void DesktopArt()
	{
		Art<Texture2D>("W95note", "W95mouseB");
	}
}
