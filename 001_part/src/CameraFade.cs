using UnityEngine;

public class CameraFade : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public void fadeOut(float seconds) {}
	public void fadeIn(float seconds) {}
	public void fadeOutLevel(string level) {}
	public void fadeOutLevelLong(string level) {}
}
