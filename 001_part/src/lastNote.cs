using UnityEngine;

/// <summary>
/// Note at the end of the level; its audio gets louder as the player moves away from it.
/// </summary>
[System.Serializable]
public class lastNote : MonoBehaviour {
	public bool init;
	public GameObject back;
	public GameObject player;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
		//Use sounds for emphasis on distance to reward curious players
		if((player.transform.position - this.transform.position).magnitude < 60) player.audio.volume = (player.transform.position - this.transform.position).magnitude / 60 - 0.13f;
	}

	public virtual void Interact() {
		// init makes sure the transition level loads only once, even if Interact is called more
		// than once.
		if(!init) {
			//Close screen once note is taken
			back.active = false;
			Examine.forceOn = true;

			//Load the transition level
			Application.LoadLevel("Transition 1");
			init = true;
		}
	}

	public virtual void Out() {
		// Calls Screenout with "VN1" on the object named "Global Controller", so that name must
		// exist in the scene.
		GameObject.Find("Global Controller").SendMessage("Screenout", "VN1");
	}

	public virtual void Sound() {
		this.audio.Play();
	}

	public virtual void Main() {
	}
}
