using UnityEngine;

/// <summary>
/// Cutscene camera that flies toward the "Player/Camera" object over about 6 seconds.
/// </summary>
[System.Serializable]
public class GameScreenOut : MonoBehaviour {
	//"goal" is the player, which we want to move towards
	//"seconds" is how long the motion takes to perform
	//"timer" is a countup timer used to determine the value of incremented variables
	//"startRot" is the starting rotation, I would just use the rotation of the main camera but it seems the memory of rotation values is automatically dumped upon scene switch
	//"startPos" is same as startRot except with position
	public GameObject goal;
	public float seconds;
	public float timer;
	public Quaternion startRot;
	public Vector3 startPos;

	// Use this for initialization
	public virtual void Start() {
		//Just after 10 seconds, where I've disabled player controls
		Invoke("ActivateCamera", 10);
	}

	// FixedUpdate is called at a fixed rate
	public virtual void FixedUpdate() {
		//Start counting up the timer
		timer += Time.deltaTime;

		//Lerp position between starting and goal position, goal position is dynamically updated
		transform.position = new Vector3(Mathf.Lerp(this.transform.position.x, goal.transform.position.x, Time.deltaTime / seconds), transform.position.y, transform.position.z);
		// The x and y moves ease by deltaTime/4 each physics step, so they slow down as they get
		// close.
		transform.position = new Vector3(transform.position.x, Mathf.Lerp(this.transform.position.y, goal.transform.position.y, Time.deltaTime / seconds), transform.position.z);

		//Move along a cubic curve on the z axis
		transform.position = new Vector3(transform.position.x, transform.position.y, startPos.z + 1.5f - 0.0043f * Mathf.Pow(timer, 3) + 0.0679f * Mathf.Pow(timer, 2) - 0.1115f * timer - 1.3868f);

		//Kind of cheating; I need to start at a different rotation but end facing the goal rotation
		transform.rotation = Quaternion.Slerp(startRot, goal.transform.rotation, timer / 6);

		//Focus must be dynamically updated not to mess up the transition, if you really want I would say this is a legit part of the cutscene
		//You're forced to look where it wants you to look and pay closer attention to the player in easier to see detail
		((DepthOfFieldScatter)GetComponent(typeof(DepthOfFieldScatter))).focalLength = Mathf.Lerp(((DepthOfFieldScatter)GetComponent(typeof(DepthOfFieldScatter))).focalLength, ((DepthOfFieldScatter)goal.GetComponent(typeof(DepthOfFieldScatter))).focalLength, Time.deltaTime / 5);
		((DepthOfFieldScatter)GetComponent(typeof(DepthOfFieldScatter))).focalSize = Mathf.Lerp(((DepthOfFieldScatter)GetComponent(typeof(DepthOfFieldScatter))).focalSize, ((DepthOfFieldScatter)goal.GetComponent(typeof(DepthOfFieldScatter))).focalSize, Time.deltaTime / 5);
	}

	/// <summary>
	/// Runs 10 seconds after Start through Invoke.
	/// </summary>
	public virtual void ActivateCamera() {
	}

	public virtual void Main() {
		//Find player camera, for me it's the only way to get some things done
		goal = GameObject.Find("Player/Camera");

		//Set seconds to 4 instead of 15; I felt it was too much of a break being forcefully stopped for 10 seconds
		seconds = 4;

		//Set rotation and position to current
		timer = 0;
		// The start pose is captured here, because the z curve and the slerp are measured from it.
		startRot = transform.rotation;
		startPos = transform.position;
	}
}
