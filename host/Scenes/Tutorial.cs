/*
 * Builds the tutorial screen: eight typed callouts, the OK, Continue, Shop and Equip buttons, and
 * a controller that is handed the texts, two timer lists and the buttons.
 */
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// The intro screens: eight callouts typed on their times, OK for the second four, then pages 2 and 3 and the game.
	/// </summary>
	[Scene("tutorial")]
	static void Tutorial()
	{
		MainCamera();
		New("Background", 0, 0, 2).Look();
		New("Overlay", 0, 0, 1).Look().With<OverlayScroll>();
		New("Tutorial Cursor", 4, -3, -1).Look().With<TutorialCursor>();

		string[] callouts = {
			"Welcome, little warren!", "Your rabbits live in houses.", "Drag from a house to another...",
			"...and your rabbits storm it!", "Beaten houses pay gold.", "Feed the titans to grow stronger.",
			"Keep clear of hazards.", "The camera never waits. Good luck!",
		};
		GameObject[] texts = new GameObject[8];
		// i % 4 * 1.5f groups as (i % 4) * 1.5f, so texts 1 to 4 step down from y 3 to -1.5 and
		// texts 5 to 8 reuse those spots. Text 6, for example, is at 3 - 1.5 = 1.5.
		for (int i = 0; i < 8; i++) texts[i] = New("Text " + (i + 1), -6, 3 - i % 4 * 1.5f, 0).Text(callouts[i]).With<TypeText>();

		GameObject ok = New("OK Button", 4, -3, 0).Look().Box(2, 1, 1).With<Button>().With<TutorialButtonOK>();
		// OK and Continue share the same place at 4, -3.
		GameObject next = New("Continue Button", 4, -3, 0).Look().Box(2, 1, 1).With<TutButton>(b => {
			b.page2 = new Texture2D { name = "Tutorial Page 2" };
			b.page3 = new Texture2D { name = "Tutorial Page 3" };
		});
		New("Shop Button", -4, -4, 0).Look().Box(2, 1, 1).With<TutButton>(b => b.shop = true);
		New("Equip Button", 0, -4, 0).Look().Box(2, 1, 1).With<TutButton>(b => b.equip = true);
		New("Type Text Controller").With<TypeTextController>(t => {
			t.texts = texts;
			t.timerCounts = new[] { 0.5f, 2.5f, 4.5f, 6.5f };
			t.timerCounts2 = new[] { 0.5f, 2.5f, 4.5f, 6.5f };
			t.buttons = new[] { ok };
			t.button2 = next;
		});
	}
}
