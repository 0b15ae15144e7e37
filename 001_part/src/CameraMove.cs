using UnityEngine;

[System.Serializable]
public class CameraMove : MonoBehaviour
{
	[System.NonSerialized]
	public static float camVelocity;
}
