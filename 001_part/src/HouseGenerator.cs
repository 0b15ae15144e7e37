using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class HouseGenerator : MonoBehaviour
{
	public List<Vector3> locations;
	public float xBound = 12f;
	public float yBound = 5f;
	
	/// <summary>
	/// Builds a 5 by 3 grid: x steps -12, -6, 0, 6, 12 and y steps -5, -2.5, 0.
	/// </summary>
	public virtual void Start()
	{
		float xPos = -xBound;
		float yPos = -yBound;
		int i = 0; while (i < 15) {
			Vector3 tempV = default(Vector3);
			tempV.x = xPos;
			tempV.y = yPos;
			tempV.z = 0;
			locations.Add(tempV);
			xPos += (xBound / 2);
			// The 0.1 margin keeps the edge column at 12 despite float error.
			if ((xPos > (xBound + 0.1f)))
			{
				xPos = -xBound;
				yPos += (yBound / 2);
			}
			++i;
		}
	}
	
	public virtual void Update()
	{
		// Spawns a new row band whenever the generator is within 60 units above the camera, then
		// moves up 10 units.
		if ((transform.position.y - Camera.main.transform.position.y) < 60)
		{
			RandomSpawn();
			Vector3 pos = transform.position;
			pos.y = pos.y + (yBound * 2);
			transform.position = pos;
		}
	}
	
	public virtual void RandomSpawn()
	{
		// Spawns 4 to 6 houses, each in a distinct grid cell; the retry loop ends because the
		// count stays below 15.
		int rand = UnityEngine.Random.Range(4, 7);
		List<Vector3> usedPositions = new List<Vector3> ();
		int i = 0; while (i < rand) {
			Vector3 newPos = default(Vector3);
			bool flag = default(bool);
			flag = false;
			newPos = new Vector3(1, 1, 1);
			while (!flag) {
				newPos = locations[UnityEngine.Random.Range(0, 15)];
				if (!usedPositions.Contains(newPos))
				{
					usedPositions.Add(newPos);
					flag = true;
				}
			}
			// Jitter is up to 0.5 in x and 1 in y, smaller than the cell spacing.
			UnityEngine.Object.Instantiate(Game1Var.prefabHouse, newPos + transform.position + new Vector3((UnityEngine.Random.value - 0.5f) * 1, (UnityEngine.Random.value - 0.5f) * 2, 0), transform.rotation);
			++i;
		}
	}
	
	public virtual void Main()
	{
		locations = new List<Vector3> ();
	}
}
