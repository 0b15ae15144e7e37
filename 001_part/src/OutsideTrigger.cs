using UnityEngine;

/// <summary>
/// Triggers once on player entry; Main clears the flag so the same trigger can fire again on a
/// later pass.
/// </summary>
[System.Serializable]
public class OutsideTrigger : MonoBehaviour {
	//Define our variables
	//"trigger" flags for whether the trigger has already been activated
	//"currPlayer" is the object with our CURRENT player
	//"currCam" is the CURRENT camera
	//"newPlayer" is the object with our NEW player
	//"newCam" is the NEW camera we want to transition to
	//"save" is our save trigger object (whose timer we will reset to save so bad stuff doesn't happen)
	//"IC" is the glDeath object
	//"IClights" is going to be the object controlling lights for the IC, we want to deactivate them to add immersion along with IC
	//"outside1/2" is our CURRENT outside view
	//"door1/2" is our opening doors/transitional greyed out doors
	public bool trigger = false;
	public GameObject currPlayer;
	public GameObject currCam;
	public GameObject newPlayer;
	public GameObject newCam;
	public GameObject save;
	public GameObject IC;
	public GameObject IClights;
	public GameObject outside1;
	public GameObject outside2;
	public GameObject door1;
	public GameObject door2;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
		//Gradually adjust depth of field/blur from the default value
		if(trigger) {
			((DepthBlur)Camera.main.GetComponent(typeof(DepthBlur))).length = Mathf.Lerp(((DepthBlur)Camera.main.GetComponent(typeof(DepthBlur))).length, 3, 0.005f);
			((DepthBlur)Camera.main.GetComponent(typeof(DepthBlur))).size = Mathf.Lerp(((DepthBlur)Camera.main.GetComponent(typeof(DepthBlur))).size, 1, 0.005f);
		}
	}

	public virtual void OnTriggerEnter(Collider collider) {
		//Check for entrance of player, set flags, once per playthrough
		if(collider.gameObject.tag == "Player" && !trigger) {
			// Hiding IC and showing both doors happens on entry, while the player and camera swap
			// waits until Trigger is called.
			IC.active = false;
			door1.active = true;
			door2.active = true;
			trigger = true;
		}
	}

	public virtual void Trigger() {
		//Shut off the lights that you cannot see anyway
		IClights.active = false;

		//Change our player and camera
		newPlayer.transform.position = currPlayer.transform.position;
		// The new player takes the exact pose of the old one, so the swap cannot be seen.
		newPlayer.transform.rotation = currPlayer.transform.rotation;
		newCam.transform.position = currCam.transform.position;
		newCam.transform.rotation = currCam.transform.rotation;

		//Unfortunately no better way to get audio time playing than like this
		newCam.audio.time = currCam.audio.time;
		// Copying playback time and volume lets the new camera's audio carry on where the old one
		// was.
		newCam.audio.volume = currCam.audio.volume;

		// The new player is enabled before the old one is disabled, so there is never a frame with
		// no active player.
		newPlayer.active = true;
		currPlayer.active = false;

		//Reset the timer so lights don't crush us anymore
		((SavedTrigger)save.GetComponent(typeof(SavedTrigger))).timer = 5;
		
		//Reset depth of field/blur to default values
		((DepthBlur)Camera.main.GetComponent(typeof(DepthBlur))).length = 3;
		((DepthBlur)Camera.main.GetComponent(typeof(DepthBlur))).size = 1.25f;
	}

	public virtual void Main() {
		//Set this off so the script can check for collision again
		trigger = false;
	}
}
