/*
 * Builds four secret rooms and the secret book. Every room starts from Room's camera and music. It
 * then adds a left and a right box whose components get light planes, which Lit makes transparent.
 * Textures supplies named textures to the screen, the book's pages and its buttons. Lit here is an
 * overload separate from the material-setting extension in the first-person scenes.
 */
using UnityEngine;
using static Build;

public static partial class Scenes
{
	[Scene("secret1")]
	static void Secret1()
	{
		Room();
		GameObject left = New("Left", -3, 0, 0).Box(4, 6, 1);
		// Both lights are children of the left box.
		left.With<Room1L>(r => { r.light1 = Lit("Light 1", left); r.light2 = Lit("Light 2", left); });
		GameObject right = New("Right", 3, 0, 0).Box(4, 6, 1);
		// The door starts off under the right box, while the creak is a scene-level object.
		right.With<Room1R>(r => { r.door = New("Door", 0, 0, 0, right).Look().Off(); r.creak = New("Creak").Sound(); });
	}

	[Scene("secret2")]
	static void Secret2()
	{
		Room();
		New("Left", -3, 0, 0).Box(4, 6, 1).With<Room2L>();
		GameObject right = New("Right", 3, 0, 0).Box(4, 6, 1);
		right.With<Room2R>(r => { r.light1 = Lit("Light 1", right); r.light2 = Lit("Light 2", right); });
	}

	[Scene("secret3")]
	static void Secret3()
	{
		Room();
		GameObject left = New("Left", -3, 0, 0).Box(4, 6, 1);
		left.With<Room3L>(r => { r.light1 = Lit("Light 1", left); r.light2 = Lit("Light 2", left); });
		New("Right", 3, 0, 0).Box(4, 6, 1).With<Room3R>();
		// Textures returns an array, so the single black texture is its element 0.
		New("Screen", 0, 2, 1).Look().Sound().With<Room3Screen>(s => { s.scenes = Textures("Scene 1", "Scene 2", "Scene 3"); s.blackT = Textures("Black")[0]; });
	}

	[Scene("secret4")]
	static void Secret4()
	{
		Room();
		GameObject left = New("Left", -3, 0, 0).Box(4, 6, 1);
		left.With<Room4L>(r => r.light1 = Lit("Light", left));
		GameObject trigger = New("Trigger", 3, 0, 0).Box(4, 6, 1).Sound();
		trigger.With<Room4Trigger>(t => t.lighted = New("Lighted", 0, 0, 0, trigger).Look().Off());
		New("Book", 3, -1, -1).Box().Look().With<Room4Book>();
	}

	[Scene("secretBook")]
	static void SecretBook()
	{
		MainCamera().With<CameraFade>().With<DepthOfFieldScatter>().With<DepthBlur>();
		New("Whine").With<AudioSource>(a => a.volume = 0);
		GameObject book = New("Book").Box(8, 6, 1).Look();
		book.With<BookPages>(b => {
			// pages must be filled before the last line of this setter reads pages[0] as the
			// book's starting texture.
			b.pages = Textures(Numbered("Page ", 1, 8));
			b.sound = New("Page Sound").Sound();
			b.glitch = New("Glitch", 2, 0, -0.6f).Look().Off();
			// It starts silent, like Whine.
			b.stat = New("Static").With<AudioSource>(a => a.volume = 0);
			b.statCam = New("Static Camera", 0, 0, -10).With<Camera>().Off();
			b.guiCam = New("GUI Camera", 0, 0, -10).With<Camera>();
			b.gOut = New("Glitch Out", 0, 0, -2).Look().With<GlitchOut>().Off();
			b.rabbits = New("Rabbits", 0, -2, -2).Look().With<Sprite>().Off();
			b.extraTime = 5;
			book.renderer.material.mainTexture = b.pages[0];
		});
		Texture2D[] sprites = Textures("Next Sprite", "End Sprite");
		New("Next", 3, -2.5f, -1).Box(1.5f, 0.75f, 0.5f).Look().With<BookButtons>(b => { b.next = true; b.nextSprite = sprites[0]; b.endSprite = sprites[1]; });
		// Back keeps BookButtons' defaults, with next false.
		New("Back", -3, -2.5f, -1).Box(1.5f, 0.75f, 0.5f).Look().With<BookButtons>();
		New("Book Light", 0, 0, -1.5f).With<Light>().With<BookLight>();
		New("Global Controller Screenout").With<GlobalController>();
	}

	/// <summary>
	/// What every secret room holds: the main camera with its fade, and the music kept across the rooms.
	/// </summary>
	static void Room()
	{
		MainCamera().With<CameraFade>();
		New("Room Music").Sound().With<RoomMusic>();
	}

	/// <summary>
	/// A room's light: a plane under the room, clear until the room is hovered.
	/// </summary>
	static GameObject Lit(string name, GameObject room)
	{
		GameObject light = New(name, 0, 0, 0, room).Look();
		// Alpha 0 on the instance material leaves the plane invisible.
		light.renderer.material.color = new Color(1, 1, 1, 0);
		return light;
	}

	static Texture2D[] Textures(params string[] names)
	{
		// This makes one texture per name, in order, with only the name set. No names gives an
		// empty array.
		return System.Array.ConvertAll(names, n => new Texture2D { name = n });
	}
}
