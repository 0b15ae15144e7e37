using UnityEngine;

public class Game2Pause : MonoBehaviour
{
	public static bool paused;
}
