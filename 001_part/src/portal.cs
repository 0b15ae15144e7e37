using UnityEngine;

/// <summary>
/// Moves the player to the x of the child "Arrival" point and keeps the player's y and z.
/// </summary>
[System.Serializable]
public class portal : MonoBehaviour {
	//"arrival" is the position of our "Arrival" point
	public Transform arrival;

	// Use this for initialization
	public virtual void Start () {
		//Initialise position of the arrival point
		arrival = transform.Find("Arrival");
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	/// <summary>
	/// arrival comes from the child named "Arrival"; if that child is missing, the lookup gives
	/// null here.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collider) {
		//Modify x value of player position to portal's "Arrival" position
		if(collider.gameObject.tag == "Player") collider.gameObject.transform.position = new Vector3(arrival.position.x, collider.gameObject.transform.position.y, collider.gameObject.transform.position.z);
	}

	public virtual void Main() {
	}
}
