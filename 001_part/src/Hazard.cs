/*
 * A hazard zone that slows and damages rabbits inside it. It removes itself once it is 40 units
 * below the camera, or when it has no effect (slow 1 and damage 0). With upgrade 16 equipped,
 * rabbit contact fades it and it recovers toward full alpha.
 */
using UnityEngine;

public class Hazard : MonoBehaviour
{
	//===Script Reference===//
	public Game1SaveData upgradeScript;
	//===Script Reference===//
	
	//===Equipped Upgrades===//
	public Upgrade[] upgradesList = new Upgrade[19];
	
	public string name;
	
	public float slow;
	public float slowMod;
	public float damage;
	
	public Transform sprite;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (transform.position.y - Camera.main.transform.position.y <= -40) Destroy(this.gameObject);

		if (slow == 1 && damage == 0) Destroy(this.gameObject);

		if (upgradesList[16].equipped) //Ionizing Ion
		{
			// The alpha moves 2% of the way to 1 each frame.
			var a = Mathf.Lerp(sprite.renderer.material.color.a, 1, 0.02f);
			
			var c = sprite.renderer.material.color;
			
			c.a = a;
			sprite.renderer.material.color = c;
		}
	}
	
	public virtual void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag == "Rabbit")
		{
			var r = collider.gameObject.GetComponent("Rabbit") as Rabbit;
			
			// modCC sets how much of the slow applies: at 0 the speed stays 1 and at 1 it equals
			// slow. For example, slow 0.5 with modCC 0.4 gives 0.5 + 0.5 × 0.6 = 0.8.
			r.speedCC = slow + (1-slow)*(1-Game1Stats.modCC);
			
			// Trigger events come in the fixed step, where Time.deltaTime is the fixed 0.02, so
			// contact deals 25 times the damage.
			r.TakeDamage(damage/Time.deltaTime/2);

			if (upgradesList[16].equipped) //Ionizing Ion
			{
				// Each rabbit entering removes 0.02 alpha and tints that rabbit green.
				var a = sprite.renderer.material.color.a - 0.02f;
				
				var c = sprite.renderer.material.color;
				
				c.a = a;
				sprite.renderer.material.color = c;
				
				r.sprite.renderer.material.color = new Color(0.3f, 1, 0);
			}
		}
	}

	public virtual void OnTriggerExit(Collider collider)
	{
		if (collider.gameObject.tag == "Rabbit")
		{
			var r = collider.gameObject.GetComponent("Rabbit") as Rabbit;
			
			// Exit resets the speed to 1, even if the rabbit is still inside another hazard.
			r.speedCC = 1;
		}
	}
	
	public virtual void Main()
	{
		upgradeScript = GameObject.Find("Game 1 Save").GetComponent("Game1SaveData") as Game1SaveData;
		upgradesList = upgradeScript.upgradesList;
		
		sprite = transform.Find("Sprite");
	}
}
