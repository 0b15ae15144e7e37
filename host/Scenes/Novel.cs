/*
 * Builds the VN1 scene, which hands an inline script to ScriptCreator and sets PagePrinter to go
 * on to VN2. It also builds the prefabs for typed lines and log lines, and lists the art the
 * script uses.
 */
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Made-up pages in the script's format: "NEWPAGE: <cg>.CG <bgm>.BGM", then one line a row.
	/// </summary>
	const string VN1Script =
		"NEWPAGE: Cafe.CG Rain.BGM\n" +
		"The rain had not stopped since the morning.\n" +
		"G: You came back.\n" +
		"I sat down at the same machine as last time, the one by the window with the cracked plastic frame and the sticky keys.\n" +
		"She did not look up from her screen.\n" +
		"G: Nobody comes back twice.\n" +
		"TRANSITION\n" +
		"\n" +
		"NEWPAGE: Street.CG Night.BGM\n" +
		"Outside, the street lights hummed.\n" +
		"G: Walk with me.\n" +
		"We walked past the closed shops and the bus stop where nobody ever waited, not even on the busiest of evenings.\n" +
		"G: Do you remember the game?\n" +
		"I said I did not.\n" +
		"G: You will.\n" +
		"\n" +
		"NEWPAGE: Room.CG Night.BGM\n" +
		"The room was exactly as I had left it.\n" +
		"The computer was on.\n" +
		"G: Go on, then.\n" +
		"SCREENOUT\n";

	[Scene("VN1")]
	static void VN1()
	{
		MainCamera();
		New("Script Creator")
			.With<ScriptCreator>(s => s.rawString = VN1Script)
			.With<PagePrinter>(p => p.nextLevel = "VN2");
		New("Controller3").With<Game3Controller>();
		// These are plain empty objects carrying only their names.
		New("Text");
		New("Text Box");
		New("Log");
		New("Log Box");
		New("CG", 0.5f, 0.5f, 0).With<GUITexture>().With<CG>();
		// Both GUITextures sit at the screen's centre. The overlay's z of 1 against the CG's 0
		// orders it above.
		New("CG Overlay", 0.5f, 0.5f, 1).With<GUITexture>().With<CGOverlay>();
		New("BGM").Sound().With<BGM>();
		New("Global Controller Screenout").With<GlobalController>();
	}

	[Prefab("Text Line")]
	static GameObject TextLine() { return New("Text Line").Tagged("Text Line").With<GUIText>().With<AutoType>(); }

	// PagePrinter tints the log line itself, so no AutoType retints it.
	[Prefab("Log Line")]
	static GameObject LogLine() { return New("Log Line").Tagged("Log Line").With<GUIText>(); }

	[Art]
	static void NovelArt()
	{
		// This is one texture for each CG and one clip for each BGM the script names: Cafe, Street
		// and Room, then Rain and Night.
		Art<Texture2D>("CGCafe", "CGStreet", "CGRoom");
		Art<AudioClip>("BGMRain", "BGMNight");
	}
}
