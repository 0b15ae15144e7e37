/*
 * Paints the layer behind the health bar, using the same bands but loading materials one index
 * lower, so the part the bar does not cover shows the next band down.
 */
using System;
using UnityEngine;
[Serializable]
public class HouseHealthbarBase : MonoBehaviour
{
	public float health;
	public Material color1;
	public Material color2;
	public Material color3;
	public Material color4;
	
	public virtual void Start()
	{
		if (((House) transform.parent.GetComponent(typeof(House))).titan)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Update()
	{
		if (!((House) transform.parent.GetComponent(typeof(House))).titan)
		{
			health = ((House) transform.parent.GetComponent(typeof(House))).health;
			if (!(health > 100))
			{
				renderer.material = color1;
			}
			else
			{
				if (!(health > 200))
				{
					renderer.material = color2;
				}
				else
				{
					if (!(health > 300))
					{
						renderer.material = color3;
					}
					else
					{
						renderer.material = color4;
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
		color1 = (Material) Resources.Load("healthbar0");
		color2 = (Material) Resources.Load("healthbar1");
		color3 = (Material) Resources.Load("healthbar2");
		color4 = (Material) Resources.Load("healthbar3");
	}
}
