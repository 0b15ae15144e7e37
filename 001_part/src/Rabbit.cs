using UnityEngine;

[System.Serializable]
public class Rabbit : MonoBehaviour
{
	public float speedCC = 1;
	public Transform sprite;

	public void SetTarget(GameObject house)
	{
	}

	public void TakeDamage(float damage)
	{
	}
}
