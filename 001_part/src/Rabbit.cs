using UnityEngine;

/// <summary>
/// A pooled rabbit: runs to its target house, wears its health down or joins its garrison, and counts in
/// Game1Var.externalPop while it is out.
/// </summary>
[System.Serializable]
public class Rabbit : MonoBehaviour
{
	public float speed = 6;
	public float attack = 10;
	public float healthBase = 10;
	public float health;
	public float speedCC = 1;
	public Transform sprite;
	public GameObject target;

	public void Update()
	{
		if (target == null) return;

		Vector3 way = target.transform.position - transform.position;
		way.z = 0;
		float step = speed * Game1Stats.modSpeed * speedCC * Time.deltaTime;
		if (way.magnitude > step)
		{
			transform.position += way.normalized * step;
			return;
		}

		// A house with health left takes the attack and the rabbit is spent; a fallen one takes it in.
		House house = target.GetComponent<House>();
		if (house.health > 0) house.health -= attack * Game1Stats.modAttack;
		else house.populationFloat += 1;
		PoolManager.Pools["RabbitPool"].Despawn(transform);
	}

	public void SetTarget(GameObject house)
	{
		target = house;
	}

	public void TakeDamage(float damage)
	{
		health -= damage;
		if (health <= 0) PoolManager.Pools["RabbitPool"].Despawn(transform);
	}

	public void OnSpawned()
	{
		health = healthBase * Game1Stats.modHealth;
		speedCC = 1;
		collider.enabled = true;
		Game1Var.externalPop++;
	}

	public void OnDespawned()
	{
		Game1Var.externalPop--;
	}
}
