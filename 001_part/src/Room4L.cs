/*
 * Eases one light toward alpha 0.4 while hovered and fades it to zero otherwise. A click asks the
 * main camera to fade to "secret3".
 */
using System;
using UnityEngine;

[Serializable]
public class Room4L : MonoBehaviour
{
	public GameObject light1;

	public bool hover;

	public virtual void Update()
	{
		float change;
		Color color;
		float change2;
		Color color2;
		if (hover) {
			// Each frame moves 2% of the gap to 0.4, so from 0 the first frame gives 0.008.
			change = Mathf.Lerp(light1.renderer.material.color.a, 0.4f, 0.02f);
			color = light1.renderer.material.color;
			color.a = change;
			light1.renderer.material.color = color;
		} else {
			// Fading out removes 10% of the remaining alpha each frame.
			change2 = Mathf.Lerp(light1.renderer.material.color.a, 0, 0.1f);
			color2 = light1.renderer.material.color;
			color2.a = change2;
			light1.renderer.material.color = color2;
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
		Camera.main.SendMessage("fadeOutLevel", "secret3");
	}

}
