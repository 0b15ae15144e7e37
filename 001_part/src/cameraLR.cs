using UnityEngine;

/// <summary>
/// Places this camera at the target's pose, one station to the left (left false) or to the right
/// (left true) along x.
/// </summary>
[System.Serializable]
public class cameraLR : MonoBehaviour {
	//Flag for shifting left or right
	//Target is used for its position values
	public bool left = false;
	/// <summary>
	/// Must be assigned; Update reads its transform every frame.
	/// </summary>
	public GameObject target;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
		//Follow the player
		transform.position = target.transform.position;

		//Shift position left or right one station
		if(!left) transform.position = new Vector3(transform.position.x - 184.57022f, transform.position.y, transform.position.z);
		else transform.position = new Vector3(transform.position.x + 184.57022f, transform.position.y, transform.position.z);

		//Match the target's rotation
		transform.rotation = target.transform.rotation;
	}

	public virtual void Main() {
	}
}
