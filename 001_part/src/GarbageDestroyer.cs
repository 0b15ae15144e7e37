/*
 * Keeps this object 60 units below the camera's y each frame. On collision it returns rabbits to
 * RabbitPool and destroys anything else.
 */
using UnityEngine;

public class GarbageDestroyer : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		var p = transform.position;
		p.y = Game1Var.distanceTravelled - 60;
		transform.position = p;
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Rabbit") PoolManager.Pools["RabbitPool"].Despawn(collision.transform);
		else Destroy(collision.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
