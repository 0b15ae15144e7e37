using UnityEngine;

/// <summary>
/// Closes the blinds and ramps up the effects over seconds (0.13), then fades out cam2.
/// </summary>
[System.Serializable]
public class GameScreenOutOut : MonoBehaviour {
	public float timer;
	public float seconds;
	public bool screenOut;
	public GameObject cam2;
	public GameObject blindTop;
	public GameObject blindBot;

	// Use this for initialization
	public virtual void Start() {
		//Set all audio to zero so when audio resumes on the next level it's smooth
		//Otherwise, it will go "bwooown" to the new level and I hate it
		Camera.main.audio.volume = 0;
		// The cursor is hidden for the rest of the screenout.
		Screen.showCursor = false;
	}

	// Update is called once per frame
	public virtual void Update() {
		//Major timer
		timer += Time.deltaTime;

		//Set FX levels using lerp over time
		//Used to creepily transition into the next level
		//Fisheye is to let the blinds into view
		((NoiseEffect)GetComponent(typeof(NoiseEffect))).grainSize = Mathf.Lerp(0, 2, timer / seconds);
		((ScreenOverlay)GetComponent(typeof(ScreenOverlay))).intensity = Mathf.Lerp(0, 5, timer / seconds);
		((Vignetting)GetComponent(typeof(Vignetting))).chromaticAberration = Mathf.Lerp(0, 100, timer / seconds);
		((Fisheye)cam2.GetComponent(typeof(Fisheye))).strengthX = Mathf.Lerp(0, 0.6f, timer / seconds);
		((Fisheye)cam2.GetComponent(typeof(Fisheye))).strengthY = Mathf.Lerp(0, 0.5f, timer / seconds);

		//Frail way to stop Sunshafts so it doesn't block the blinds closing in
		if(blindTop.transform.localScale.x < 34.5f) ((SunShafts)cam2.GetComponent(typeof(SunShafts))).sunShaftIntensity = Mathf.Lerp(0, 4, timer / seconds);
		else ((SunShafts)cam2.GetComponent(typeof(SunShafts))).sunShaftIntensity = 0;

		((Vignetting)cam2.GetComponent(typeof(Vignetting))).intensity = Mathf.Lerp(0, 7, timer / seconds);
		((Vignetting)cam2.GetComponent(typeof(Vignetting))).blur = Mathf.Lerp(0, 4, timer / seconds);

		//Set scale to move the blinds instead of position, so no objects can slip between.
		blindTop.transform.localScale = new Vector3(Mathf.Lerp(11, 35, timer / seconds), blindTop.transform.localScale.y, blindTop.transform.localScale.z);
		// Both blinds widen from 11 to 35 together; past 34.5 the sun shafts are turned off.
		blindBot.transform.localScale = new Vector3(Mathf.Lerp(11, 35, timer / seconds), blindBot.transform.localScale.y, blindBot.transform.localScale.z);

		//Once end of timer, do the Windows 98 screenout
		if(timer > seconds && !screenOut) {
			((CameraFade)cam2.GetComponent(typeof(CameraFade))).fadeOut(1);
			// screenOut makes sure the fade starts only once.
			screenOut = true;
		}
	}

	public virtual void Main() {
		//Set all my variables
		timer = 0;
		// The screenout is deliberately short: 0.13 seconds.
		seconds = 0.13f;
		screenOut = false;
		cam2 = GameObject.Find("Camera Screen Out 2");
		blindTop = GameObject.Find("Blind Top");
		blindBot = GameObject.Find("Blind Bot");
	}
}
