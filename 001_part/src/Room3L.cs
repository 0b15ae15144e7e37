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
		// While hovered, both lights move toward full alpha, closing 2% of the gap per frame.
		// Without hover, they fall to zero at 10% per frame, so they fade out faster than in.
		if (hover) {
			change = Mathf.Lerp(light1.renderer.material.color.a, 1, 0.02f);
			color = light1.renderer.material.color;
			float alpha;
			color.a = alpha = change;
			Color applied;
			light1.renderer.material.color = applied = color;
			change2 = Mathf.Lerp(light2.renderer.material.color.a, 1, 0.02f);
			color2 = light2.renderer.material.color;
			float alpha2;
			color2.a = alpha2 = change2;
			Color applied2;
			light2.renderer.material.color = applied2 = color2;
		} else {
			change3 = Mathf.Lerp(light1.renderer.material.color.a, 0, 0.1f);
			color3 = light1.renderer.material.color;
			float alpha;
			color3.a = alpha = change3;
			Color applied;
			light1.renderer.material.color = applied = color3;
			change4 = Mathf.Lerp(light2.renderer.material.color.a, 0, 0.1f);
			color4 = light2.renderer.material.color;
			float alpha2;
			color4.a = alpha2 = change4;
			Color applied2;
			light2.renderer.material.color = applied2 = color4;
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

	/// <summary>
	/// A click asks the main camera's fadeOutLevel handler to load "secret2".
	/// </summary>
	public virtual void OnMouseUpAsButton()
	{
		((Component) Camera.main).SendMessage("fadeOutLevel", "secret2");
	}

}
