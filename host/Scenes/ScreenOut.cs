using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// GlobalController.Screenout's camera: GameScreenOutOut ramps its effects, its second camera's and the blinds', then
	/// fades the second camera.
	/// </summary>
	[Prefab("Camera Screen Out")]
	static GameObject CameraScreenOut()
	{
		GameObject cam = New("Camera Screen Out").With<Camera>().With<GameScreenOutOut>().With<NoiseEffect>().With<ScreenOverlay>().With<Vignetting>();
		GameObject cam2 = New("Camera Screen Out 2", 0, 0, 0, cam).With<Camera>().With<Fisheye>().With<SunShafts>().With<Vignetting>().With<CameraFade>();
		New("Blind Top", 0, 3, 2, cam2).Look().Scaled(11, 1, 1);
		New("Blind Bot", 0, -3, 2, cam2).Look().Scaled(11, 1, 1);
		return cam;
	}

	/// <summary>
	/// Carrot's glitch: GameScreenOutPre builds its effects up, then shows the error over the white screen.
	/// </summary>
	[Prefab("Camera Screen Out Pre")]
	static GameObject CameraScreenOutPre()
	{
		GameObject cam = New("Camera Screen Out Pre").With<Camera>().With<ContrastEnhance>().With<ScreenOverlay>().With<NoiseEffect>().Sound()
			.With<GameScreenOutPre>(p => p.aero = new Texture2D { name = "Aero" });
		New("White Screen", 0, 0, 1, cam).Look().Sound();
		New("Error", 0.5f, 0.5f, 2, cam).Gui(-150, -40, 300, 120);
		New("Error Button", 0.5f, 0.5f, 3, cam).Gui(-40, -35, 80, 24);
		return cam;
	}

	/// <summary>
	/// Where the book's glitch screens out: the glitched figure and images, VidCamera's camera (on to InternetCafe1), and
	/// DesktopLoader, so a quit here goes to the desktop.
	/// </summary>
	[Scene("InternetCafe3b")]
	static void InternetCafe3b()
	{
		MainCamera(0, 1, 9).With<VidCamera>();
		New("Global Controller").With<GlobalController>();
		New("Desktop Loader").With<DesktopLoader>();
		GameObject glitch = New("Glitch", 0, 1, 16);
		New("Body", 0, 0, 0, glitch).Look().With<GlitchBase>();
		New("Face", 0, 0.6f, -0.5f, glitch).Look().Scaled(1, 1, 0.3f).With<GlitchFace>(f => { f.stretchMax = 0.45f; f.speed = 1; });
		New("Eye L", -0.2f, 0.7f, -0.7f, glitch).Look().Scaled(0.2f, 1, 0.2f).With<GlitchEyes>();
		New("Eye R", 0.2f, 0.7f, -0.7f, glitch).Look().Scaled(0.2f, 1, 0.2f).With<GlitchEyes>();
		New("Glitch Out", 0, 1, 14).Look().With<GlitchOut>();
	}

	[Art]
	static void GlitchArt()
	{
		Art<Texture2D>(Numbered("glitched-image (", 0, 15, ")"));
	}

	/// <summary>
	/// The note's screen-out ends here: the plane fades in and out (SplashControl off Splash), END, and the game quits.
	/// </summary>
	[Scene("finalScene")]
	static void FinalScene()
	{
		MainCamera();
		New("Plane", 0, 0, 5).Look().With<SplashControl>();
		New("End", 0, 0, 6).Look().With<EndDemo>();
	}

	/// <summary>
	/// TransitMovie plays its movie, hides the picture, and fades to VN1 (first) or nextVN.
	/// </summary>
	static void TransitionScene(bool first)
	{
		MainCamera().With<CameraFade>();
		New("BGM").Sound();
		GameObject pic = New("Picture", 0, 0, 4).Look();
		New("Movie", 0, 0, 5).Look().Sound().With<TransitMovie>(t => { t.movTexture = new MovieTexture { name = "Transition Movie" }; t.timing = 10; t.first = first; t.pic = pic; });
	}

	[Scene("Transition 1")]
	static void Transition1() { TransitionScene(true); }

	[Scene("Transition 2")]
	static void Transition2() { TransitionScene(false); }
}
