/*
 * Drops this renderer's alpha by 0.06 every fixed step. Each time a Game1Var.beat interval passes,
 * the alpha snaps back to 1, so the glow pulses in time.
 */
using UnityEngine;

public class GlowRave : MonoBehaviour
{
	public float ticker;
	
	public virtual void Start()
	{
		ticker = Game1Var.beat;
	}
	
	public virtual void FixedUpdate()
	{
		var c = renderer.material.color;
		c.a = renderer.material.color.a - 0.06f;
		renderer.material.color = c;
		Debug.Log(renderer.material.color.a);
		if (ticker <= 0)
		{
			var w = renderer.material.color;
			w.a = 1;
			renderer.material.color = w;
			ticker = Game1Var.beat;
		}
		else ticker -= Time.deltaTime;
	}
	
	public virtual void Main()
	{
	}
}
