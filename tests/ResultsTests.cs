/*
 * Fakes a finished run by writing Game1SaveData statics and the save object's popList, loads
 * gameOver, and checks at set waits what the results screen has banked and shown. The second test
 * loads the results repeatedly to step the breach goal. Named filters untagged objects by name,
 * which catches the clones spawned at runtime.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultsTests
{
	static GameObject[] Named(string name) { return GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == name).ToArray(); }

	static string[] Texts(string name) { return Named(name).Select(g => g.GetComponent<TextMesh>().text).ToArray(); }

	static string Text(string path) { return Run.Get<TextMesh>(path).text; }

	/// <summary>
	/// A run's results as Game1Over leaves them in the save: totals once, round(150 / 33) = 5 tokens, the breach's 10 at
	/// 1 s, the record's 5 at 3 s, the counted-up texts, the tutorial panel at 5 s on the first visit, and the graph.
	/// </summary>
	[Fact]
	public void ResultsBankTheRunPayTokensAndDrawTheGraph()
	{
		Run.Start(Run.NewPrefs(), "Init");
		Game1SaveData.lastGold = 120;
		Game1SaveData.lastDistance = 150;
		Game1SaveData.housesInvaded = 7;
		Game1SaveData.breached = true;
		Run.Get<Game1SaveData>("Game 1 Save").popList = new List<int> { 0, 40, 25, 90, 60 };

		// At 0.9 s only the totals are in: 150 / 33 ≈ 4.55 rounds to 5 tokens, and the breach
		// bonus is not yet paid.
		Run.Do("load gameOver", "wait 0.9");
		Assert.Equal(120, Game1SaveData.totalGold);
		Assert.Equal(150, Game1SaveData.totalDistance);
		Assert.Equal(5, Game1SaveData.totalStock);
		Assert.Equal(150, Game1SaveData.record);
		Assert.Equal(50, Game1SaveData.nextDistance);
		Assert.Empty(Texts("Text Popup(Clone)"));

		// At 1.2 s the breach has paid its 10 tokens and moved the goal from 50 to 100.
		Run.Do("wait 0.3");
		Assert.Equal(15, Game1SaveData.totalStock);
		Assert.Equal(100, Game1SaveData.nextDistance);
		Assert.Equal(new[] { "BREACH!\n10 BONUS TOKENS" }, Texts("Text Popup(Clone)"));

		Run.Do("wait 2");
		Assert.Equal(20, Game1SaveData.totalStock);
		Assert.Equal(new[] { "BREACH!\n10 BONUS TOKENS", "NEW RECORD!\n5 BONUS TOKENS" }, Texts("Text Popup(Clone)"));
		Assert.False(Run.Get<Transform>("Tutorial").gameObject.activeSelf);

		// At 5.2 s the tutorial panel is up, and totalGold is still 120, so the gold was banked
		// only once.
		string printed = Run.Do("wait 2");
		Assert.True(Run.Get<Transform>("Tutorial").gameObject.activeSelf);
		Assert.Equal("100m", Text("Tutorial/Text Breach"));
		Assert.Equal(new[] { "120", "150m", "20", "7" }, new[] { Text("Text Gold"), Text("Text Distance"), Text("Text Token"), Text("Text Invaded") });
		Assert.Equal(120, Game1SaveData.totalGold);
		Assert.Equal("90", Text("Text Max"));
		// There is one blip per popList entry and one line between each neighbouring pair, giving
		// 5 and 4.
		Assert.Equal(5, Run.Get<Graph>("Graph").count);
		Assert.Equal(5, Named("Graph Blip(Clone)").Length);
		Assert.Equal(4, Named("Graph Line(Clone)").Length);
		Assert.DoesNotContain("Exception", printed);

		// A second visit leaves the tutorial panel hidden even past 5 s.
		Run.Do("load gameOver", "wait 6");
		Assert.False(Run.Get<Transform>("Tutorial").gameObject.activeSelf);
	}

	[Fact]
	public void EachBreachMovesTheNextGoalAlongItsSteps()
	{
		Run.Start(Run.NewPrefs(), "Init");
		// The goals climb by 100, 100, 150, 150, 200, 200. Each pass sets breached before loading
		// and waits past the 1 s breach bonus.
		foreach (int next in new[] { 100, 200, 350, 500, 700, 900 }) {
			Game1SaveData.breached = true;
			Run.Do("load gameOver", "wait 1.1");
			Assert.Equal(next, Game1SaveData.nextDistance);
		}
	}
}
