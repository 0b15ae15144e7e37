using UnityEngine;

/// <summary>
/// Exit object: while the player looks at it, timer builds up transition effects, and at 6 seconds
/// it screens out.
/// </summary>
[System.Serializable]
public class endObject : MonoBehaviour {
	//"cam" is the dynamic camera we need to access its script components
	//"timer" self-explanatory
	//"popTimer" is a timer for Interact so it only activates while looking at it, since slow RayCast
	//"trig" flags for its one-time use
	public GameObject cam;
	public float timer;
	public float popTimer;
	public bool trig = false;
	/// <summary>
	/// level is the scene name that is passed to Screenout.
	/// </summary>
	public string level;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
		//Start counting down popTimer for Interact
		popTimer -= Time.deltaTime;

		//Check if player looking at me while leaving a level
		//The city level counts up faster than the others
		if(popTimer > 0) {
			// In panoCity the timer runs 2.3 times as fast, so that exit takes about 2.6 seconds
			// instead of 6.
			if(Application.loadedLevelName == "panoCity") timer += Time.deltaTime * 2.3f;
			else timer += Time.deltaTime;
		}
		else {
			//Fade the end out if they are not because it's an ugly transition otherwise
			if(timer > 0) timer = Mathf.Lerp(timer, -0.1f, 0.004f);
		}

		//Set transition FX values, modified with timer
		if(timer > 0) {
			((Vignetting)cam.GetComponent(typeof(Vignetting))).intensity = Mathf.Lerp(0.5f, 9.5f, timer / 5);
			((NoiseEffect)cam.GetComponent(typeof(NoiseEffect))).grainIntensityMin = Mathf.Lerp(0, 4.2f, timer / 5);
			((NoiseEffect)cam.GetComponent(typeof(NoiseEffect))).grainSize = Mathf.Lerp(0, 1, timer / 5);
			((ColorCorrectionCurves)cam.GetComponent(typeof(ColorCorrectionCurves))).saturation = Mathf.Lerp(1, 0, timer / 5);
			if(timer > 2) {
				// Beyond 2 seconds, field of view, fisheye and audio ramp up over the next 3
				// seconds; for example at timer 3.5 the target FOV is 55.
				cam.camera.fieldOfView = Mathf.Lerp(cam.camera.fieldOfView, Mathf.Lerp(60, 50, (timer - 2) / 3), 0.005f);
				((Fisheye)cam.GetComponent(typeof(Fisheye))).strengthX = Mathf.Lerp(0, 0.2f, (timer - 2) / 3);
				((Fisheye)cam.GetComponent(typeof(Fisheye))).strengthY = Mathf.Lerp(0, 0.2f, (timer - 2) / 3);
				cam.audio.volume = Mathf.Lerp(0, 0.6f, (timer - 2) / 3);
			}
		}

		//Trigger after 6 seconds to give it some time to transition
		if(timer > 6 && !trig) {
			// trig makes sure Trigger runs only once.
			Trigger();
			trig = true;
		}
	}

	/// <summary>
	/// PopUp has to be called again within 0.3 seconds to keep the gaze alive.
	/// </summary>
	public virtual void PopUp() {
		//Set popTimer to 0.3 to indicate they have the object under gaze
		popTimer = 0.3f;
	}

	public virtual void Interact() {
		Debug.Log("wow");
	}

	public virtual void Trigger() {
		//Set the next Visual Novel
		if(Application.loadedLevelName == "panoShed") Game1SaveData.nextVN = "VN2";
		else if(Application.loadedLevelName == "panoCity") Game1SaveData.nextVN = "VN5";

		//Screenout
		GameObject.Find("Global Controller Screenout").SendMessage("Screenout", level);

		//Cut off all sounds when exiting level
		cam.audio.enabled = false;
		GameObject.Find("Player").audio.enabled = false;
	}

	public virtual void Main() {
		cam = GameObject.Find("Camera");
	}
}
