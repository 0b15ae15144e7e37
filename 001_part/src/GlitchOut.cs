/*
 * Flashes a random one of 16 loaded textures on its renderer. Two timers drive it: one swaps the
 * texture and one turns the renderer on briefly. Each swap raises acc by 0.1, and both timers
 * count down at deltaTime × acc, so the swaps and flashes get more and more frequent over time.
 */
using System;
using UnityEngine;

[Serializable]
public class GlitchOut : MonoBehaviour
{
	public Texture2D[] img;
	public float timer;
	public float timer2;
	public float acc;

	public GlitchOut()
	{
		// The array is made in the constructor so that Start can fill fixed slots 0 to 15.
		img = new Texture2D[16];
	}

	public virtual void Start()
	{
		for (int i = 0; i < 16; i += 1) {
			// Resources.Load returns null for a name it cannot find, so a missing file leaves a
			// null slot that Change may pick.
			img[i] = (Texture2D) UnityEngine.Resources.Load("glitched-image (" + i + ")");
		}
		// Setting both timers to zero makes the first Update swap the texture and show the
		// renderer at once.
		timer = 0;
		timer2 = 0;
	}

	public virtual void Update()
	{
		if (!(timer > 0)) {
			Change();
			acc += 0.1f;
		} else {
			// With acc at 2, a timer of 1 runs out after 0.5 s.
			timer -= Time.deltaTime * acc;
		}
		if (!(timer2 > 0)) {
			TurnOn();
		} else {
			timer2 -= Time.deltaTime * acc;
		}
	}

	public virtual void Change()
	{
		// Range with int arguments leaves out the upper bound, so the index is 0 to 15.
		renderer.material.mainTexture = img[UnityEngine.Random.Range(0, 16)];
		timer = UnityEngine.Random.Range(0.2f, 2.0f);
	}

	public virtual void TurnOn()
	{
		renderer.enabled = true;
		// The time the renderer stays on is counted by Invoke in scene time and is not sped up by
		// acc, so at a high acc new TurnOn calls can come before an earlier TurnOff.
		Invoke("TurnOff", UnityEngine.Random.Range(0.05f, 0.5f));
		timer2 = UnityEngine.Random.Range(0.1f, 3);
	}

	public virtual void TurnOff()
	{
		renderer.enabled = false;
	}

	public virtual void Main()
	{
		acc = 1;
	}

}
