/*
 * Draws a house's health as a bar showing the amount within the current 100-point band, with a
 * material per band; titans remove the bar.
 */
using System;
using UnityEngine;
[Serializable]
public class HouseHealthbar : MonoBehaviour
{
	public float health;
	public float maxHealth;
	public Material color1;
	public Material color2;
	public Material color3;
	public Material color4;
	
	public virtual void Start()
	{
		maxHealth = ((House) transform.parent.GetComponent(typeof(House))).health;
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
			float mod = health;
			// 250 reduces to 50, giving ratio 0.5, width 0.625 and x −0.3125, so the left edge
			// stays at −0.625; exactly 200 keeps 100 and shows a full bar.
			while (mod > 100) {
				mod -= 100;
			}
			float ratio = (mod / 100);
			if (ratio < 0)
			{
				ratio = 0;
			}
			Vector3 scale = transform.localScale;
			scale.x = 1.25f * ratio;
			transform.localScale = scale;
			Vector3 pos = transform.localPosition;
			pos.x = (0.625f * ratio) - 0.625f;
			transform.localPosition = pos;
			// Material bands: up to 100, 101–200, 201–300, above 300.
			if (!(health > 100))
			{
				renderer.material = color1;
			}
			if (health <= 200 && health > 100)
			{
				renderer.material = color2;
			}
			if (health <= 300 && health > 200)
			{
				renderer.material = color3;
			}
			if (health > 300)
			{
				renderer.material = color4;
			}
		}
	}
	
	public virtual void Main()
	{
		color1 = (Material) Resources.Load("healthbar1");
		color2 = (Material) Resources.Load("healthbar2");
		color3 = (Material) Resources.Load("healthbar3");
		color4 = (Material) Resources.Load("healthbar4");
	}
}
