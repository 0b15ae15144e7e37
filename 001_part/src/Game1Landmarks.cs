/*
 * Announces distance milestones. When distance passes the next of six thresholds, it spawns a
 * popup above the camera showing the distance and a caption, bursts the camera effect, and plays
 * applause and cheering.
 */
using UnityEngine;

[System.Serializable]
public class Game1Landmarks : MonoBehaviour
{
	public GameObject textPref;
	public float[] landmarks = new float[6];
	public string[] sting = new string[6];
	public int currLandmark;

	public void Start()
	{

	}

	public void Update()
	{
		if (currLandmark < 6)
		{
			// Only one landmark is checked per frame, so a jump past several shows them on
			// successive frames; at 26 metres the popup reads "25m - great!".
			if (Game1Var.distanceTravelled > landmarks[currLandmark]) { PopUp(); currLandmark++; }
		}
	}

	public void PopUp()
	{
		GameObject newText = (GameObject)Instantiate(textPref, Camera.main.transform.position + new Vector3(0, 10, 1), transform.rotation);
		newText.GetComponent<TextMesh>().text = landmarks[currLandmark].ToString("F0") + "m - " + sting[currLandmark];
		newText.renderer.material.color = new Color(1, 1, 0.5f);
		Game1Var.cameraFX.Burst(4.5f);
		Game1Var.soundApplause.audio.Play();
		Game1Var.soundCheer.audio.Play();
	}

	public void Main()
	{
		textPref = (GameObject)Resources.Load("Text Popup");
		landmarks = new float[] {25, 50, 100, 150, 200, 250};
		sting = new string[] {"great!", "fantastic!", "awesome!", "excellent!", "magnificent!", "amazing!"};
		currLandmark = 0;
	}
}
