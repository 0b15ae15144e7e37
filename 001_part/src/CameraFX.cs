using UnityEngine;

[System.Serializable]
public class CameraFX : MonoBehaviour
{
	public float sat = 0.8f;

	public void Burst(float amount)
	{
	}
}
