using UnityEngine;
using static Build;

public static partial class Scenes
{
	[Scene("Splash")]
	static void SplashScene()
	{
		MainCamera().With<CameraFade>();
		New("Splash Control").With<SplashControl>();
	}

	/// <summary>
	/// The first visit shows Meta with its buttons; later visits show Meta Other, a way back to the menu.
	/// </summary>
	[Scene("menuMeta")]
	static void MenuMetaScene()
	{
		MainCamera().With<CameraFade>();
		GameObject other = New("Meta Other").Off();
		New("MENU", 0, 0, 0, other).Text("MENU").Box(4, 1, 0.2f).With<Button>().With<ButtonMenu>(b => b.level = "menu");
		GameObject meta = New("Meta").With<MetaController>(m => m.other = other);
		string[] buttons = { "NEWGAME", "CONTINUE", "QUIT" };
		for (int i = 0; i < buttons.Length; i++) {
			string button = buttons[i];
			New(button, 0, 1.5f - 1.5f * i, 0, meta).Text(button).Box(4, 1, 0.2f).With<MetaButtons>(b => {
				b.button = button;
				b.colorNorm = new Color(0.8f, 0.8f, 0.8f, 1);
				b.colorHover = Color.white;
				b.colorClick = new Color(1, 0.9f, 0.5f, 1);
			});
		}
		New("Hover").Sound();
		New("Select").Sound();
	}

	/// <summary>
	/// Five buttons held on the screen's left by the camera, each with its house (and rabbits) behind; the camera and
	/// target follow the hovered one.
	/// </summary>
	[Scene("menu")]
	static void MenuScene()
	{
		if (!Testinit()) return;
		GameObject camera = MainCamera(0, 3, -10).With<CameraFade>();
		string[] levels = { "PLAY", "SHOP", "EQUIP", "QUIT", "???" };
		GameObject[] buttons = new GameObject[levels.Length];
		for (int i = 0; i < levels.Length; i++) {
			string level = levels[i];
			float y = 3 - 1.5f * i;
			GameObject house = New(level + " House", -6, y, 15);
			GameObject rabbits = New("Rabbits", 0, 0, -1, house).With<ParticleSystem>();
			buttons[i] = New(level, -4, y, 10, camera).Box(3, 1, 0.2f);
			GameObject text = New("Text", 0, 0, 0, buttons[i]).Text(level);
			buttons[i].With<MenuButtons>(b => { b.level = level; b.text = text; b.house = house; b.rabbits = rabbits; });
		}
		GameObject scrollS = New("Scroll S", 0, 3, 5).Look();
		GameObject scrollL = New("Scroll L", 0, 0, 20).Look();
		GameObject scrollM = New("Scroll M", 0, 0, 18).Look();
		GameObject logo = New("Logo", 4, 0, 0);
		GameObject target = New("Target", -6, 3, 15);
		New("Menu Control").With<MenuControl>(m => {
			m.buttonList = buttons;
			m.scrollS = scrollS;
			m.scrollL = scrollL;
			m.scrollM = scrollM;
			m.logo = logo;
			m.target = target;
		});
		New("Menu Rabbits", 0, 0, 16).Look().With<MenuRabbits>(r => r.speed = 1);
		New("Hover").Sound();
		New("Select").Sound();
		New("Creak").Sound();
		New("Global Controller Screenout").With<GlobalController>();
	}

	[Scene("title select")]
	static void TitleSelectScene()
	{
		MainCamera();
		New("Spiders", 0, 0, 1).Look();
		New("Boss", 0, 0, 1).Look().With<Sprite>(s => s.framesPerSecond = 0);
		New("Title", 0, 0, 0).Look().Box(6, 4, 0.2f).With<TitleSelect>();
		New("Text Record", 0, -3, 0).Text();
		New("Back", -6, -4, 0).Text("BACK").Box(2, 1, 0.2f).With<ExitButton>(b => { b.level = "menu"; b.menu = true; });
	}

	/// <summary>
	/// The friend notice at the bottom right: it rises 74 px from below the screen.
	/// </summary>
	[Prefab("Steam PopUp")]
	static GameObject SteamPopUpPrefab()
	{
		return New("Steam PopUp").Gui(0, 0, 250, 74).Sound().With<SteamPopUp>();
	}

	/// <summary>
	/// Made at z -100, out of the scenes' sight: its own camera draws it over them and takes its button's clicks. The
	/// five lines sit by the small box, the big box holds the twelve lines the button lays out from x -18.5.
	/// </summary>
	[Prefab("Steam Text Spawner")]
	static GameObject SteamTextSpawnerPrefab()
	{
		GameObject spawner = New("Steam Text Spawner").Sound().With<SteamTextSpawner>();
		New("Steam Camera", -10, -6, -20, spawner).With<Camera>(c => { c.depth = 1; c.farClipPlane = 40; });
		for (int i = 1; i <= 5; i++) New("Steam Text " + i, -18.5f, -7 - i, -0.5f, spawner).Text().With<SteamText>();
		New("Box", -14, -10, 0, spawner).Look().With<SteamBox>();
		New("Box Big", -10, -6, 0, spawner);
		New("Steam Button", -2, -12, 0, spawner).Look().Box(2, 1, 0.2f).With<SteamButton>();
		return spawner;
	}

	[Prefab("Steam Text Basic")]
	static GameObject SteamTextBasicPrefab()
	{
		return New("Steam Text Basic").Text();
	}
}
