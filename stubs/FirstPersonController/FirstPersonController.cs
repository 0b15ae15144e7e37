// Stand-in for the first-person controller (vp_FPCamera, vp_FPInput). The start moves the player itself (its `move`
// command), so these only hold what the scripts set: the look sensitivity and whether input is on.
using UnityEngine;

public class vp_FPCamera : MonoBehaviour
{
	public Vector2 MouseSensitivity = new Vector2(3.5f, 3.5f);
}

public class vp_FPInput : MonoBehaviour
{
}
