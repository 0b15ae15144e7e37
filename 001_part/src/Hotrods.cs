/*
 * Repeats a 0.66 s pulse. As the timer counts down, the color moves from start to end, the alpha
 * fades from 0.6 to 0.2 and the x and z scale grow from 2 to 5, then the cycle restarts.
 */
using UnityEngine;

public class Hotrods : MonoBehaviour
{
	public Color colorStart;
	public Color colorEnd;
	
	public float timer;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (timer <= 0)
		{
			timer = 0.66f;
		}
		else timer -= Time.deltaTime;
		
		renderer.material.color = Color.Lerp(colorStart, colorEnd, 1 - (timer / 0.66f));

		var a = Mathf.Lerp(0.6f, 0.2f, 1 - (timer / 0.66f));
		var c = renderer.material.color;
		
		c.a = a;
		renderer.material.color = c;
		
		var x = Mathf.Lerp(2, 5, 1 - (timer / 0.66f));
		var z = Mathf.Lerp(2, 5, 1 - (timer / 0.66f));
		
		var s = transform.localScale;
		s.x = x;
		s.z = z;
		transform.localScale = s;
	}
	
	public virtual void Main()
	{
		timer = 0;
	}
}
