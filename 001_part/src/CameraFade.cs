using UnityEngine;

/// <summary>
/// Fades the screen to fadeOutTexture and back over the given seconds; the level forms load their level once the
/// screen is covered.
/// </summary>
public class CameraFade : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	public float fade; // 0 is clear, 1 is covered
	public float target;
	public float speed;
	public string level;

	void Update()
	{
		if (fade < target) fade = Mathf.Min(target, fade + speed * Time.deltaTime);
		else fade = Mathf.Max(target, fade - speed * Time.deltaTime);

		if (level != null && fade >= 1) {
			Application.LoadLevel(level);
			level = null;
		}
	}

	public void fadeOut(float seconds)
	{
		target = 1;
		speed = 1 / seconds;
	}

	public void fadeIn(float seconds)
	{
		target = 0;
		speed = 1 / seconds;
	}

	public void fadeOutLevel(string level)
	{
		fadeOut(1);
		this.level = level;
	}

	public void fadeOutLevelLong(string level)
	{
		fadeOut(3);
		this.level = level;
	}
}
