// Stand-in for the first-person controller (vp_FPCamera, vp_FPInput): the camera looks around with the mouse axes at
// its sensitivity; the start moves the player itself (its `move` command), so the input only holds whether it is on.
using UnityEngine;

public class vp_FPCamera : MonoBehaviour
{
	public Vector2 MouseSensitivity = new Vector2(3.5f, 3.5f);

	/// <summary>
	/// "Mouse X" turns the player, the camera's parent; "Mouse Y" tilts the camera.
	/// </summary>
	void Update()
	{
		transform.parent.Rotate(new Vector3(0, Input.GetAxis("Mouse X") * MouseSensitivity.x, 0));
		transform.Rotate(new Vector3(-Input.GetAxis("Mouse Y") * MouseSensitivity.y, 0, 0));
	}
}

public class vp_FPInput : MonoBehaviour
{
}
