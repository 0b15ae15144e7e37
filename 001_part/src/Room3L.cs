/*
 * Fades both linked lights to full alpha while hovered and back to zero when the mouse leaves. A
 * click asks the main camera to fade to "secret2".
 */
using System;
using UnityEngine;

[Serializable]
public class Room3L : MonoBehaviour
{
	public bool hover;

	public GameObject light1;

	public GameObject light2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float change;
		Color color;
		float change2;
		Color color2;
		float change3;
		Color color3;
		float change4;
		Color color4;
		if (hover) {
			// Light1 takes 2% of the gap to 1 each frame; starting from 0, it is at about 0.18
			// after 10 frames.
			change = Mathf.Lerp(light1.renderer.material.color.a, 1, 0.02f);
			color = light1.renderer.material.color;
			color.a = change;
			light1.renderer.material.color = color;
			change2 = Mathf.Lerp(light2.renderer.material.color.a, 1, 0.02f);
			color2 = light2.renderer.material.color;
			color2.a = change2;
			light2.renderer.material.color = color2;
		} else {
			// Fading out moves 10% per frame, so the lights dim faster than they come on.
			change3 = Mathf.Lerp(light1.renderer.material.color.a, 0, 0.1f);
			color3 = light1.renderer.material.color;
			color3.a = change3;
			light1.renderer.material.color = color3;
			change4 = Mathf.Lerp(light2.renderer.material.color.a, 0, 0.1f);
			color4 = light2.renderer.material.color;
			color4.a = change4;
			light2.renderer.material.color = color4;
		}
	}

	public virtual void OnMouseEnter()
	{
		hover = true;
	}

	public virtual void OnMouseExit()
	{
		hover = false;
	}

	public virtual void OnMouseUpAsButton()
	{
		// The main camera's GameObject needs a component with fadeOutLevel to receive this.
		Camera.main.SendMessage("fadeOutLevel", "secret2");
	}

}
