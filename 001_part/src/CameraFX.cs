using UnityEngine;

/// <summary>
/// The main camera's image effects: a burst of bloom that eases back to nothing, and the saturation.
/// </summary>
[System.Serializable]
public class CameraFX : MonoBehaviour
{
	public float sat = 0.8f;
	public float burst;
	public Bloom bloom;
	public ColorCorrectionCurves curves;

	public void Update()
	{
		// The burst loses 5% of what is left each frame.
		burst = Mathf.Lerp(burst, 0, 0.05f);
		bloom.bloomIntensity = burst;
		curves.saturation = sat;
	}

	public void Burst(float amount)
	{
		burst = amount;
	}

	public void Main()
	{
		bloom = GetComponent<Bloom>();
		curves = GetComponent<ColorCorrectionCurves>();
	}
}
