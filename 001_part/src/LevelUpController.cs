/*
 * Keeps a level-up overlay on the camera. LevelUp, called with a titan type 1–3, shows popup text,
 * colours the glow, bursts the camera effect and plays sounds; Update then fades the glow.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelUpController : MonoBehaviour
{
	public GameObject textPref;
	public GameObject glow;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.position = Camera.main.transform.position;
		Color glowColor = glow.renderer.material.color;
		// At 0.01 per frame, a full glow fades out over 100 frames, so the fade speed depends on
		// frame rate.
		glowColor.a = glowColor.a - 0.01f;
		glow.renderer.material.color = glowColor;
	}
	
	public virtual void LevelUp(int type)
	{
		GameObject text = (GameObject) (UnityEngine.Object.Instantiate(textPref, (Camera.main.transform.position + new Vector3(0, 10, 1)), transform.rotation));
		text.transform.localScale = (text.transform.localScale * 1.5f);
		if (type == 1)
		{
			((TextMesh) text.GetComponent(typeof(TextMesh))).text = "ATTACK+";
			glow.renderer.material.color = new Color(0.5f, 0, 0);
			text.renderer.material.color = new Color(1, 0.7f, 0.5f);
		}
		if (type == 2)
		{
			((TextMesh) text.GetComponent(typeof(TextMesh))).text = "DEFENCE+";
			glow.renderer.material.color = new Color(0f, 0.2f, 0.5f);
			text.renderer.material.color = new Color(0.4f, 0.5f, 1);
		}
		if (type == 3)
		{
			((TextMesh) text.GetComponent(typeof(TextMesh))).text = "SPEED+";
			glow.renderer.material.color = new Color(0, 0.5f, 0.2f);
			text.renderer.material.color = new Color(0.4f, 1, 0.5f);
		}
		// The colour set above replaces alpha, so it is restored to 1 to restart the fade.
		Color glowColor = glow.renderer.material.color;
		glowColor.a = 1;
		glow.renderer.material.color = glowColor;
		Game1Var.cameraFX.Burst(5);
		Game1Var.soundApplause.audio.Play();
		Game1Var.soundCheer.audio.Play();
	}
	
	public virtual void Main()
	{
		textPref = (GameObject) Resources.Load("Text Popup");
		glow = GameObject.Find("Main Camera/Camera GUI/Powerup Glow");
	}
}
