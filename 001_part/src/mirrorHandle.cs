using UnityEngine;

/// <summary>
/// Mirror that can be dragged along z behind barriers, with a looping drag sound.
/// </summary>
[System.Serializable]
public class mirrorHandle : MonoBehaviour {
	//Flag for mirror to follow the player or not
	//"player" is self-explanatory
	//"end" allows us to stop movement and PopUp permanently
	//"held" flags that the mirror is being interacted with
	//"barriers" are a bunch of walls that stop the player from going to the other side
	//"endBarrier" makes sure mirror doesn't break in a normal playthrough
	//"setBarrier" checks whether the barriers are on or not
	//"distance" is for grabbing the mirror and making sure it doesn't slam player in a wall
	public bool follow = false;
	public GameObject player;
	/// <summary>
	/// held and end are static and are read by the sign and streetLight scripts.
	/// </summary>
	public static bool end = false;
	public static bool held = false;
	public GameObject barriers;
	public GameObject endBarrier;
	public bool setBarrier = false;
	public float distance;
	public GameObject mirrorDragAudio;
	public float oldPos;
	public float newPos;
	public GameObject sound;
	public float timer;

	// Use this for initialization
	public virtual void Start() {
		// Starting both positions equal means the drag sound stays silent until the mirror first
		// moves.
		oldPos = this.transform.position.z;
		newPos = this.transform.position.z;
	}

	// Update is called once per frame
	public virtual void Update() {
		//Control all movement
		if(follow) {
			//Set barriers to the player's position once followed, only once
			if(!setBarrier) {
				// The barriers and the grab offset are fixed only once per grab; setBarrier is
				// cleared again on release.
				barriers.transform.position = new Vector3(player.transform.position.x, barriers.transform.position.y, barriers.transform.position.z);
				distance = this.transform.position.z - player.transform.position.z;
				setBarrier = true;
			}
			endBarrier.active = true;
			barriers.active = true;

			//Do NOT want the handle touching the wall for looks so it squishes itself into giant corners
			if(this.transform.position.z >= -7.378042f) this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -7.378042f);
			// The mirror keeps its grab offset from the player but never goes past z = -7.378042.
			if(player.transform.position.z + distance < -7.378042f) this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, player.transform.position.z + distance);
			else this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -7.378042f);

			//Control for audio of dragging mirror across ground
			//Designed in such a way so different FPS do not cause differences in audio playback
			if(Mathf.Abs(newPos - oldPos) > 0.01f) timer = 0.05f;
			else timer -= Time.deltaTime;
			
			//Checks to see movement
			if(timer > 0 && !mirrorDragAudio.audio.isPlaying) mirrorDragAudio.audio.Play();
			else if(!(timer > 0)) mirrorDragAudio.audio.Pause();

			//More sound control
			oldPos = newPos;
			// oldPos and newPos hold the z of the last two frames, and their gap decides whether
			// the drag sound plays.
			newPos = this.transform.position.z;
		}
		else {
			//Turn off barriers when not in use
			endBarrier.active = false;
			barriers.active = false;
			setBarrier = false;
		}

		// Checked every frame so the drag sound stays paused once end is set, even after follow is
		// cleared elsewhere.
		if(end) mirrorDragAudio.audio.Pause();

		//Stop if passed end line and play sound, which signifies end of level
		if(this.transform.position.z <= -54.3f && !end) {
			// Past the end line the mirror is snapped to -54.31 and the end sound plays once,
			// because end is now set.
			follow = false;
			end = true;
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -54.31f);
			sound.audio.Play();
		}
	}

	public virtual void Interact() {
		//Set the held flag checked by other scripts
		held = true;

		//Toggle following
		//Unless it's ended, so it's stuck there bwahaha
		if(!end) {
			// Once end is set, follow can no longer be toggled on again.
			if(follow) follow = false;
			else follow = true;
		}
	}

	public virtual void PopUp() {
		//Control of the popup text
		if(!end) {
			//Change to "Release" from "Grab" when already held
			if(follow) Game2Var.textInteract.GetComponent<TextMesh>().text = "Release";
			if(!follow) Game2Var.textInteract.GetComponent<TextMesh>().text = "Grab";
		}
		//Stuck if end is true, emphasises the point that the mirror is irrelevant after my mini-roadblock
		else Game2Var.textInteract.GetComponent<TextMesh>().text = "Stuck";
	}

	public virtual void Main() {
		//Clear the holding flag
		held = false;
	}
}
