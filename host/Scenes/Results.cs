using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// The results of a run: GameoverControl counts up the save's last run and pays its tokens, Graph plots popList.
	/// The tutorial panel (off until GameoverControl shows it) holds BreachText with the next goal.
	/// </summary>
	[Scene("gameOver")]
	static void GameOver()
	{
		if (!Testinit()) return;
		MainCamera();
		GameObject sound = New("Sound").Sound();
		GameObject tut = New("Tutorial", 0, 0, -1).Look().Off();
		GameObject breach = New("Text Breach", 0, -1, 0, tut).Text();
		tut.With<BreachText>(b => b.other = breach);
		New("Gameover Control").Sound().With<GameoverControl>(g => { g.sound = sound; g.tut = tut; });
		New("Text Gold", -4, 2).Text();
		New("Text Distance", -4, 1).Text();
		New("Text Token", -4, 0).Text();
		New("Text Invaded", -4, -1).Text();

		New("Graph Corner Bot", -1, -3);
		New("Graph Corner Top", 6, 3);
		New("Text Max", -1.5f, 3).Text();
		New("Text Min", -1.5f, -3).Text("0");
		New("Graph").With<Graph>(g => g.graphColor = new Color(0.5f, 1, 0.5f));

		New("Exit", -6, -4).Box().Text("MENU").With<ExitButton>(e => { e.level = "menu"; e.menu = true; });
	}

	[Prefab("Graph Blip")]
	static GameObject GraphBlip() { return New("Graph Blip").Look(); }

	[Prefab("Graph Line")]
	static GameObject GraphLine() { return New("Graph Line").Look().Scaled(0.05f, 1, 1); }
}
