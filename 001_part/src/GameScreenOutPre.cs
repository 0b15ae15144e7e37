using UnityEngine;

/// <summary>
/// Pre-screenout: the effects build up for 6 seconds, then a fake error screen appears and the
/// audio pitch keeps glitching.
/// </summary>
[System.Serializable]
public class GameScreenOutPre : MonoBehaviour {
	//"timer" is another countup timer
	//"error" is our Red X error mark image
	//"errorButton" is our error button prefab
	//"screen" is our giant white screen used for FX
	//"aero" is our mouse cursor
	public float timer;
	public GameObject error;
	public GameObject errorButton;
	public GameObject screen;
	public Texture2D aero;

	// Use this for initialization
	public virtual void Start() {
		//Initialise the error screen at 6 seconds
		Invoke("Error", 6);

		//Glitch the audio pitch every half second
		InvokeRepeating("GlitchAudio", 0, 0.5f);

		//Lower the pitch and hide the error button
		Camera.main.audio.pitch = -0.6f;
		// The error button stays hidden until Update shows it once 6 seconds have passed.
		errorButton.active = false;
	}

	// Update is called once per frame
	public virtual void Update() {
		//Countup timer
		timer += Time.deltaTime;

		//Make the crazy transition FX slowly appear over the first six seconds
		if(timer < 6) {
			((ContrastEnhance)GetComponent(typeof(ContrastEnhance))).intensity = Mathf.Lerp(0, -8, timer / 5);
			((ScreenOverlay)GetComponent(typeof(ScreenOverlay))).intensity = Mathf.Lerp(0, 0.85f, timer / 5);
			((NoiseEffect)GetComponent(typeof(NoiseEffect))).grainSize = Mathf.Lerp(0, 0.5f, timer / 5);
		}
		else {
			//Set the screen and error icons to give them a nice fade in
			//The icons technically exist the whole time, I just give them the invisibility flag until here
			screen.renderer.material.color = new Color(screen.renderer.material.color.r, screen.renderer.material.color.g, screen.renderer.material.color.b, Mathf.Lerp(0, 0.5f, (timer - 6) / 0.33f));
			errorButton.active = true;
			// The icons fade in over 0.2 seconds and the white screen over 0.33 seconds, up to
			// half alpha.
			errorButton.guiTexture.color = new Color(errorButton.guiTexture.color.r, errorButton.guiTexture.color.g, errorButton.guiTexture.color.b, Mathf.Lerp(0, 1, (timer - 6) / 0.2f));
			error.guiTexture.color = new Color(error.guiTexture.color.r, error.guiTexture.color.g, error.guiTexture.color.b, Mathf.Lerp(0, 1, (timer - 6) / 0.2f));
		}
	}

	public virtual void Error() {
		//Silence audio and start the error noise
		Camera.main.audio.volume = 0;
		// Both audio sources are muted so that only this object's error sound is heard.
		screen.audio.volume = 0;
		this.audio.Play();

		//Change our mouse
		Cursor.SetCursor(aero, Vector2.zero, CursorMode.Auto);
	}

	public virtual void ScreenOut() {
	}

	/// <summary>
	/// The pitch lands anywhere in [-0.5, 1.5); a negative value makes it play backwards.
	/// </summary>
	public virtual void GlitchAudio() {
		//Randomise the pitch for glitchy audio
		Camera.main.audio.pitch = 2 * (Random.value - 0.5f) + 0.5f;
	}

	public virtual void Main() {
		//Just set all our variables again
		error = GameObject.Find("Error");
		errorButton = GameObject.Find("Error Button");
		screen = GameObject.Find("White Screen");
	}
}
