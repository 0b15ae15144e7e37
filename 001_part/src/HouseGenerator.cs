/*
 * Builds a grid of 15 slot offsets once, then, while the generator is less than 60 units above the
 * camera, spawns 4–6 jittered houses in distinct slots and steps upward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class HouseGenerator : MonoBehaviour
{
	public List<Vector3> locations;
	public float xBound = 12f;
	public float yBound = 5f;
	
	public virtual void Start()
	{
		float xPos = -xBound;
		float yPos = -yBound;
		// With xBound 12 and yBound 5, x runs −12, −6, 0, 6, 12 across three rows at y −5, −2.5
		// and 0; the 0.1 margin absorbs float error.
		for (int i = 0; i < 15; i++) {
			locations.Add(new Vector3(xPos, yPos, 0));
			xPos += (xBound / 2);
			if (xPos > xBound + 0.1f)
			{
				xPos = -xBound;
				yPos += (yBound / 2);
			}
		}
	}
	
	public virtual void Update()
	{
		if ((transform.position.y - Camera.main.transform.position.y) < 60)
		{
			RandomSpawn();
			Vector3 pos = transform.position;
			// Each band is 2 × yBound tall, so bands tile upward until the 60-unit lead is
			// restored.
			pos.y = pos.y + (yBound * 2);
			transform.position = pos;
		}
	}
	
	public virtual void RandomSpawn()
	{
		int rand = UnityEngine.Random.Range(4, 7);
		List<Vector3> usedPositions = new List<Vector3> ();
		for (int i = 0; i < rand; i++) {
			Vector3 newPos = new Vector3(1, 1, 1);
			bool found = false;
			// Retries until it finds an unused slot, which always succeeds since at most 6 of the
			// 15 are taken.
			while (!found) {
				newPos = locations[UnityEngine.Random.Range(0, 15)];
				if (!usedPositions.Contains(newPos))
				{
					usedPositions.Add(newPos);
					found = true;
				}
			}
			// The jitter is up to ±0.5 in x and ±1 in y.
			UnityEngine.Object.Instantiate(Game1Var.prefabHouse, newPos + transform.position + new Vector3((UnityEngine.Random.value - 0.5f) * 1, (UnityEngine.Random.value - 0.5f) * 2, 0), transform.rotation);
		}
	}
	
	public virtual void Main()
	{
		locations = new List<Vector3> ();
	}
}
