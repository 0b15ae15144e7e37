using UnityEngine;

/// <summary>
/// Scrolls the main camera up the run; Game1Var reads its height as the distance travelled.
/// </summary>
[System.Serializable]
public class CameraMove : MonoBehaviour
{
	[System.NonSerialized]
	public static float camVelocity = 1;

	public void Update()
	{
		Vector3 p = transform.position;
		p.y += camVelocity * Time.deltaTime;
		transform.position = p;
	}
}
