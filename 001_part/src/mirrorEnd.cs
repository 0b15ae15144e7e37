using UnityEngine;

/// <summary>
/// End trigger that stops the mirror the first time the player enters it.
/// </summary>
[System.Serializable]
public class mirrorEnd : MonoBehaviour {
	//Flag for making sure it only works once
	//"sound" is played when the mirror stops
	public GameObject mirror;
	public bool trigger = false;
	public GameObject sound;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
	}

	public virtual void OnTriggerEnter(Collider collider) {
		//Stop the mirror for normal players
		if(collider.tag == "Player" && !trigger) {
			((mirrorHandle)mirror.GetComponent(typeof(mirrorHandle))).follow = false;
			// end is static, so it stops every mirrorHandle and stays set until something clears
			// it.
			mirrorHandle.end = true;
			sound.audio.Play();
			trigger = true;
		}
	}

	public virtual void Main() {
	}
}
