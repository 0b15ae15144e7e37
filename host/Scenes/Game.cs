/*
 * Builds the Game 1 scene and the prefabs it spawns from. Game hangs sounds, the GUI and the
 * tutorial overlays under the main camera. It then places the controllers, the house and hazard
 * kinds they pick from, the start, end and titan houses, and two goal lines. HouseParts gives
 * every house the same children and fills in House, whether the house is in the scene or in the
 * House Base prefab. Kind turns a row of numbers into a HouseType.
 */
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// A run of Game 1: the camera scrolls up over houses from "House Base" and hazards from "Hazard Base".
	/// </summary>
	[Scene("game")]
	static void Game()
	{
		// When Testinit reports false, the scene keeps none of the objects below.
		if (!Testinit()) return;

		GameObject cam = MainCamera(0, 0, -30).With<CameraMove>()
			.With<CameraFX>().With<CameraFade>().With<Bloom>().With<ColorCorrectionCurves>();
		// These sources are parented to the camera, so they follow it as it scrolls.
		GameObject sounds = New("Sounds", 0, 0, 0, cam);
		foreach (string s in new[] { "Applause", "Cheer", "Timewalk", "Dejavu" }) New(s, 0, 0, 0, sounds).Sound();
		GameObject camGui = New("Camera GUI", 0, 0, 0, cam).With<ScreenOverlay>();
		New("Powerup Glow", 0, 0, 5, camGui).Look();
		New("Background", 0, 0, 32, cam).Box(200, 200, 1, true); // what the hover ray hits between houses
		New("Hour", 0, 0, 20, cam).With<ParticleSystem>().With<Hour>();

		// The GUI sits 20 in front of the camera. Its three counters spread along x at -15, 0 and
		// 15 on one row at y 12.
		GameObject gui = New("GUI", 0, 0, 20, cam).With<Game1GUI>();
		New("Text Population", -15, 12, 0, gui).Text("0");
		New("Text Gold", 0, 12, 0, gui).Text("0");
		New("Text Distance", 15, 12, 0, gui).Text("0m");
		New("Gauge Bar", 18, -13.72f, 0, gui).Look().With<Game1GUIBar>();
		New("Text Powerup", 0, -12, 0, gui).Text();
		New("Powerup Bar", 0, -13, 0, gui).Look().With<Game1PowerupBar>(p => {
			p.textR = new Texture2D { name = "Powerup Red" };
			p.textG = new Texture2D { name = "Powerup Green" };
			p.textB = new Texture2D { name = "Powerup Blue" };
		});
		// This makes fifteen level markers, three types by five levels. Type 2 level 3, for
		// example, is named Level 2-3 and placed at x -20 + 3 = -17, y 10 - 2 = 8.
		for (int type = 1; type <= 3; type++)
			for (int level = 1; level <= 5; level++) {
				// These are fresh copies on each pass, so every setter captures its own type and
				// level rather than the loop variables, which C# shares across iterations of a for
				// loop.
				int t = type, l = level;
				New("Level " + t + "-" + l, -20 + l, 10 - t, 0, gui).Look().With<Game1GUILevel>(g => { g.type = t; g.level = l; });
			}

		New("Controller1").With<Game1Var>().With<Game1Control>().With<Game1Stats>().With<Game1Over>();
		// One built prefab serves as the special part of all three special kinds below.
		GameObject specialPart = Engine.BuildPrefab(() => New("Special Part").With<ParticleSystem>());
		// Arguments follow Kind: name, health, breed, gold, then co1 to co3. The last three rows
		// also pass the special part, which makes them special.
		New("House Controller").With<HouseController>(h => h.houseTypeList = new[] {
			Kind("Hut", 30, 2, 100, 0, -2, 5),
			Kind("Cottage", 60, 2.5f, 150, 0, 0, 4),
			Kind("Townhouse", 100, 3, 250, 0, 1, 3),
			Kind("Manor", 150, 3.5f, 400, 0, 2, 1),
			Kind("Tower", 300, 4, 600, 1, 1, 0),
			Kind("Carrot Farm", 100, 4, 1000, 0, 0, 0, specialPart),
			Kind("Warren", 150, 5, 1200, 0, 0, 0, specialPart),
			Kind("Burrow Bank", 200, 4, 1500, 0, 0, 0, specialPart),
		});
		New("House Generator", 0, 15, 0).With<HouseGenerator>();
		// Fields left out of an initializer keep their defaults, so Mud has co1 and co2 at 0 and
		// Thorns has co1 at 0.
		New("Hazard Controller", 0, 60, 0).With<HazardController>(h => h.hazardList = new[] {
			new HazardType { name = "Mud", slow = 0.4f, damage = 0.1f, sprite = new Material { name = "Mud" }, co3 = 3 },
			new HazardType { name = "Thorns", slow = 0.7f, damage = 0.2f, sprite = new Material { name = "Thorns" }, co2 = 2, co3 = 1 },
		});
		New("Money Controller").Sound().With<MoneyController>();
		New("Levelup Controller").With<LevelUpController>();
		New("Powerup Controller").With<PowerupController>();
		New("Garbage Destroyer", 0, -60, 0).Box(200, 10, 20).With<GarbageDestroyer>();
		New("RabbitPool").With<SpawnPool>(p => p.poolName = "RabbitPool");
		New("Landmarks").With<Game1Landmarks>();

		// The setter runs last inside HouseParts, after the particle fields are assigned.
		GameObject start = HouseParts(New("Start House", 0, -4, 0), h => { h.unique = true; h.population = 20; });
		GameObject end = HouseParts(New("End House", 0, 2, 0));
		HouseParts(New("Titan", 8, 40, 0), h => h.titan = true);
		New("Powerup", -4, 20, 0).Tagged("Powerup").Look();
		// GoalLine returns the marker, so the breach text becomes a child of the marker beside its
		// Goal and particles.
		GoalLine("Goal Next", false).With<BreachText>(b => b.other = New("Text Breach", -20, 1, 0, b.gameObject).Text());
		GoalLine("Goal Record", true);

		GameObject cursor = New("Tutorial Cursor").Look().With<TutorialCursor>();
		New("BGM").Tagged("BGM").Sound();
		New("Tutorial Controller").With<TutorialController>(t => {
			t.cursor = cursor;
			t.startHouse = start;
			t.endHouse = end;
			t.pauseOverlay = New("Pause Overlay", 0, 0, 10, cam).Look();
			// renderer.material gives this renderer its own material instance, so making it fully
			// transparent black touches only the overlay.
			t.pauseOverlay.renderer.material.color = new Color(0, 0, 0, 0);
			// The tutorial pieces sit at z 9 under the camera, against the overlay's 10, and start
			// off.
			t.titan = New("Tut Titan", 0, 0, 9, cam).Look().Off();
			t.hazard = New("Tut Hazard", 0, 0, 9, cam).Look().Off();
			t.powerup = New("Tut Powerup", 0, 0, 9, cam).Look().Off();
			t.activeOb = New("Tut Active", 0, 0, 9, cam).Look().Off();
			t.pauseMenu = New("Pause Menu", 0, 0, 9, cam).Look().Off();
		});
	}

	/// <summary>
	/// special is true exactly when a part is given. Each kind gets a new material named after it,
	/// so Hut yields special false and a material named Hut.
	/// </summary>
	static HouseType Kind(string name, float health, float breed, int gold, float co1, float co2, float co3, GameObject specialPart = null)
	{
		return new HouseType { name = name, health = health, breed = breed, gold = gold, co1 = co1, co2 = co2, co3 = co3,
			special = specialPart != null, specialPart = specialPart, sprite = new Material { name = name } };
	}

	/// <summary>
	/// What a house carries besides House: tag, collider, sprite, population text, health bars, upgrade particles.
	/// </summary>
	static GameObject HouseParts(GameObject house, System.Action<House> set = null)
	{
		New("Sprite", 0, 0, 0, house).Turned(90, 180, 0).Look().With<Sprite>();
		New("Text Population", 0, -1.5f, -1, house).Text();
		New("Healthbar", 0, 1.8f, -1, house).Look().With<HouseHealthbar>();
		New("Healthbar Base", 0, 1.8f, -0.9f, house).Look().With<HouseHealthbarBase>();
		GameObject invader = New("Part Invader", 0, 0, -1, house).With<ParticleSystem>().Off();
		GameObject titanfall = New("Part Titanfall", 0, 0, -1, house).With<ParticleSystem>().Off();
		// Tagging and the collider come after the children are made. set runs after the particle
		// fields are filled, so a caller may overwrite them.
		return house.Tagged("House").Box(3, 3, 1).With<House>(h => { h.invaderPart = invader; h.titanfallPart = titanfall; if (set != null) set(h); });
	}

	/// <summary>
	/// A goal line: Goal moves its parent to its height; a rabbit crossing it celebrates once.
	/// </summary>
	static GameObject GoalLine(string name, bool record)
	{
		GameObject marker = New(name);
		GameObject part = New("Part", 0, 0, -1, marker).With<ParticleSystem>();
		New("Goal", 0, 0, 0, marker).Box(60, 1, 2, true).With<Goal>(g => { g.record = record; g.part = part; });
		return marker;
	}

	[Prefab("House Base")]
	static GameObject HouseBase() { return HouseParts(New("House Base")); }

	[Prefab("Rabbit Base")]
	static GameObject RabbitBase()
	{
		GameObject rabbit = New("Rabbit Base").Tagged("Rabbit").Box(0.5f, 0.5f, 0.5f);
		GameObject sprite = New("Sprite", 0, 0, 0, rabbit).Turned(90, 180, 0).Look();
		return rabbit.With<Rabbit>(r => r.sprite = sprite.transform);
	}

	[Prefab("Hazard Base")]
	static GameObject HazardBase()
	{
		GameObject hazard = New("Hazard Base").Tagged("Hazard").Box(4, 4, 1, true);
		New("Sprite", 0, 0, 0.5f, hazard).Turned(90, 180, 0).Look();
		return hazard.With<Hazard>();
	}

	[Prefab("Love Particles")] static GameObject LoveParticles() { return New("Love Particles").With<ParticleSystem>(); }
	[Prefab("PartRabid")] static GameObject PartRabid() { return New("PartRabid").With<ParticleSystem>(); }
	[Prefab("PartViril")] static GameObject PartViril() { return New("PartViril").With<ParticleSystem>(); }
	[Prefab("PartRush")] static GameObject PartRush() { return New("PartRush").With<ParticleSystem>(); }
	/// <summary>
	/// Of these particle prefabs, only this one also carries ParticleOneShot.
	/// </summary>
	[Prefab("PartTimewalk")] static GameObject PartTimewalk() { return New("PartTimewalk").With<ParticleSystem>().With<ParticleOneShot>(); }
	[Prefab("Titan Rabid")] static GameObject TitanRabid() { return New("Titan Rabid").Look(); }
	[Prefab("Titan Viril")] static GameObject TitanViril() { return New("Titan Viril").Look(); }
	[Prefab("Titan Rush")] static GameObject TitanRush() { return New("Titan Rush").Look(); }
	[Prefab("Text Money")] static GameObject TextMoney() { return New("Text Money").Text(); }
	[Prefab("Text Deja")] static GameObject TextDeja() { return New("Text Deja").Text("x2!"); }

	[Art]
	static void HouseArt()
	{
		Art<Material>(Numbered("healthbar", 0, 4));
	}
}
