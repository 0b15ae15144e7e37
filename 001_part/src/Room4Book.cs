/*
 * Shows a faint highlight on the book while it is hovered. During the hover it keeps setting book
 * on the linked Room4Trigger, which stops that trigger from playing its open and close effects. A
 * mouse press asks the main camera to fade to "secretBook".
 */
using System;
using UnityEngine;

[Serializable]
public class Room4Book : MonoBehaviour
{
	public bool hovering;

	public Room4Trigger script;

	public virtual void Start()
	{
		// The material starts fully transparent, so the highlight appears only on hover.
		Color color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
	}

	public virtual void Update()
	{
		float change;
		Color color;
		float change2;
		Color color2;
		if (hovering) {
			change = Mathf.Lerp(renderer.material.color.a, 0.2f, 0.13f);
			color = renderer.material.color;
			color.a = change;
			renderer.material.color = color;
			// Written every hovered frame, so the trigger stays blocked until about 0.05 s after
			// the hover ends.
			script.book = 0.05f;
		} else {
			change2 = Mathf.Lerp(renderer.material.color.a, 0, 0.13f);
			color2 = renderer.material.color;
			color2.a = change2;
			renderer.material.color = color2;
		}
	}

	public virtual void OnMouseEnter()
	{
		hovering = true;
	}

	public virtual void OnMouseExit()
	{
		hovering = false;
	}

	public virtual void OnMouseDown()
	{
		Camera.main.SendMessage("fadeOutLevel", "secretBook");
	}

	public virtual void Main()
	{
		// GameObject.Find returns null if there is no object named "Trigger", which leaves script
		// unset.
		script = (Room4Trigger) GameObject.Find("Trigger").GetComponent(typeof(Room4Trigger));
	}

}
