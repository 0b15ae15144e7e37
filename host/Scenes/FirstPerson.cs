using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// The first-person player: "Player" (tag Player, a collider, vp_FPInput, its sound) and its "Camera", the main
	/// camera, with "Text Interact" before it; the gaze (Game2Var) and the pause (Game2Pause, Game2PauseC).
	/// </summary>
	static GameObject FirstPersonPlayer(float x, float y, float z)
	{
		GameObject player = New("Player", x, y, z).Tagged("Player").Box(0.6f, 2, 0.6f).With<vp_FPInput>().Sound();
		GameObject cam = New("Camera", 0, 0.6f, 0, player).Tagged("MainCamera").With<Camera>().Sound()
			.With<vp_FPCamera>().With<DepthOfFieldScatter>().With<DepthBlur>().With<CameraFade>();
		New("Text Interact", 0, -0.2f, 1, cam).Text();
		New("Game 2").With<Game2Var>().With<Game2Pause>().With<Game2PauseC>();
		return player;
	}

	static GameObject PlayerCamera(GameObject player) { return player.transform.Find("Camera").gameObject; }

	/// <summary>
	/// A door turns its hinge, its parent; its sounds are its children.
	/// </summary>
	static GameObject Hinged(string name, float x, float z, float turn, GameObject parent = null)
	{
		GameObject hinge = New(name + " Hinge", x, 0, z, parent).Turned(0, turn, 0);
		GameObject door = New(name, 0.5f, 1, 0, hinge).Box(1, 2, 0.2f).Look();
		foreach (string sound in new[] { "AudioOpen", "AudioClose", "AudioLocked" }) New(sound, 0, 0, 0, door).Sound();
		return door;
	}

	/// <summary>
	/// A renderer with n materials of one grey.
	/// </summary>
	static GameObject Lit(this GameObject go, int n, float grey)
	{
		Material[] mats = new Material[n];
		for (int i = 0; i < n; i++) mats[i] = new Material { color = new Color(grey, grey, grey) };
		return go.With<MeshRenderer>(r => r.materials = mats);
	}

	[Scene("hub")]
	static void Hub()
	{
		GameObject player = FirstPersonPlayer(0, 1, 0), cam = PlayerCamera(player);
		New("Target Point", 0, 0, 2, cam).Look().With<TargetPoint>();
		New("Tutorial 2", 0, -0.5f, 2, cam).Look().With<Tutorial2>();

		Hinged("Door", -0.5f, 2.5f, 0).With<Door>();
		Hinged("Locked Door", 9.5f, 2.5f, 0).With<Door>(d => d.locked = true);

		GameObject paper = New("Note Paper").Off(), overlay = New("Note Overlay").Off();
		New("Note", -10, 1.5f, 2.5f).Box(1, 1, 0.1f).Look().With<Examine>(e => { e.note = paper; e.overlay = overlay; }).With<ExamineC>();
		GameObject back = New("Last Note Back");
		New("Last Note", -20, 1.5f, 2.5f).Box(1, 1, 0.1f).Look().Sound().With<lastNote>(n => { n.back = back; n.player = player; });

		// The mirror is dragged along z toward its end line at -54.3
		GameObject barriers = New("Barriers", 20, 0, -20), endBarrier = New("End Barrier", 20, 0, -56);
		GameObject drag = New("Mirror Drag").Sound(), stop = New("Mirror Stop").Sound();
		GameObject mirror = New("Mirror", 20, 1, -10).Box(1.5f, 2, 0.2f).Look().With<mirrorHandle>(m => {
			m.player = player; m.barriers = barriers; m.endBarrier = endBarrier; m.mirrorDragAudio = drag; m.sound = stop;
		});
		New("Mirror End", 20, 1, -65).Box(6, 4, 1, true).With<mirrorEnd>(e => { e.mirror = mirror; e.sound = stop; });

		New("Sign 1", 5, 4, 5).Lit(1, 0.05f).With<sign>(s => { s.num = 1; s.player = player; });
		New("Sign 5", 60, 4, 5).Lit(1, 0.05f).With<sign>(s => { s.num = 5; s.player = player; });
		New("Sign Light 1", 30, 6, 5).Lit(7, 0.05f).With<signLight>(l => { l.player = player; l.group = 1; });
		New("Sign Light 2", 0, 6, 5).Lit(7, 0.05f).With<signLight>(l => { l.player = player; l.group = 2; });
		GameObject street = New("Street Light", 0, 5, -5).With<Light>(l => l.intensity = 0).With<streetLight>(s => s.player = player);
		New("S_StreetLight", 0, -2, 0, street).Lit(2, 0);

		// The street repeats every 184.57 along x: the portal wraps the player, the side cameras show the neighbours
		GameObject portal = New("Portal", 90, 1, 0).Box(1, 4, 400, true).With<portal>();
		New("Arrival", -184.57f, 0, 0, portal);
		New("Camera Left").With<Camera>().With<cameraLR>(c => c.target = cam);
		New("Camera Right").With<Camera>().With<cameraLR>(c => { c.target = cam; c.left = true; });

		GameObject saved = New("Saved", 0, 2, 3, cam).Text("Saved").With<SavedTrigger>();
		GameObject outside = New("Player Outside").Tagged("Player").Off();
		GameObject outsideCam = New("Camera", 0, 0.6f, 0, outside).Tagged("MainCamera").With<Camera>().Sound();
		New("Outside Trigger", -40, 1, -20).Box(4, 4, 4, true).With<OutsideTrigger>(t => {
			t.currPlayer = player; t.currCam = cam; t.newPlayer = outside; t.newCam = outsideCam; t.save = saved;
			t.IC = New("IC"); t.IClights = New("IC Lights"); t.outside1 = New("Outside 1"); t.outside2 = New("Outside 2");
			t.door1 = New("Outside Door 1").Off(); t.door2 = New("Outside Door 2").Off();
		});
	}

	[Scene("panoShed")]
	static void PanoShed()
	{
		GameObject cam = PlayerCamera(FirstPersonPlayer(0, 1, 0)).With<Vignetting>().With<NoiseEffect>().With<ColorCorrectionCurves>().With<Fisheye>();
		New("Global Controller Screenout").With<GlobalController>();
		New("End", 0, 1, 2.5f).Box(1, 2, 1).Look().With<endObject>(e => e.level = "Transition 2");
	}

	[Scene("nursery")]
	static void Nursery()
	{
		FirstPersonPlayer(0, 1, 0);
		New("Nursery Trigger", 0, 1, -5).Box(4, 4, 1, true)
			.With<OutsideTriggerNursery>(t => { t.light1 = New("Nursery Light 1").With<Light>(); t.light2 = New("Nursery Light 2").With<Light>(); });
	}

	/// <summary>
	/// Reached by a screen-out: the player is locked out for its first 10 s while the cutscene camera flies to the
	/// player's camera.
	/// </summary>
	[Scene("InternetCafe4")]
	static void InternetCafe4()
	{
		FirstPersonPlayer(0, 1, 0);
		New("Screen Out Lockout").With<GameScreemOutC>(c => c.speed = 1);
		New("Cutscene Camera", 2, 4, -1.5f).With<Camera>().With<DepthOfFieldScatter>(d => d.focalLength = 2).With<GameScreenOut>();
	}

	/// <summary>
	/// The enemy patrols along x between its start and its end object; the goals end the playhouse.
	/// </summary>
	[Scene("playhouse")]
	static void Playhouse()
	{
		GameObject snarl = New("Dog Snarl").Sound();
		GameObject player = FirstPersonPlayer(-6, 1, 0).With<GameOverPlayhouse>(g => g.snarl = snarl);
		PlayerCamera(player).With<ScreenOverlay>();
		GameObject end = New("Enemy End", 4, 0.5f, 0);
		New("Enemy", 0, 0.5f, 0).Box(1, 1, 1).Look().With<EnemyController>(e => e.endObject = end);
		New("Goal", 12, 1, 0).Box(1, 2, 1).With<GoalPlayhouse>(g => g.level = "nursery");
		GameObject special = New("Goal Special", -12, 1, 0).Box(1, 2, 1);
		special.With<GoalPlayhouseSpecial>(g => {
			g.spriteN = New("Sprite N", 0, 0, 0, special).Look(); g.spriteK = New("Sprite K", 0, 0, 0, special).Look();
		});
	}

	[Art]
	static void FirstPersonArt()
	{
		Art<Texture2D>(Numbered("sign", 1, 5));
		Art<Texture2D>(Numbered("PlayhouseDeath", 1, 3));
	}
}
