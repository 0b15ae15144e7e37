// Stand-in for the camera image effects (Bloom, ScreenOverlay, DepthOfFieldScatter, Vignetting, NoiseEffect, Fisheye,
// SunShafts, ContrastEnhance, ColorCorrectionCurves). They are a renderer's work, so here they only hold the values
// that the scripts set.
using UnityEngine;

public class Bloom : MonoBehaviour
{
	public float bloomIntensity = 0.5f;
	public float bloomThreshhold = 0.5f;
}

public class ScreenOverlay : MonoBehaviour
{
	public float intensity = 1;
	public Texture2D texture;
}

public class DepthOfFieldScatter : MonoBehaviour
{
	public float focalLength = 10;
	public float focalSize = 0.05f;
}

public class Vignetting : MonoBehaviour
{
	public float intensity = 0.375f;
	public float chromaticAberration = 0.2f;
	public float blur;
}

public class NoiseEffect : MonoBehaviour
{
	public float grainSize = 1;
	public float grainIntensityMin = 0.1f;
}

public class Fisheye : MonoBehaviour
{
	public float strengthX = 0.05f;
	public float strengthY = 0.05f;
}

public class SunShafts : MonoBehaviour
{
	public float sunShaftIntensity = 1.15f;
}

public class ContrastEnhance : MonoBehaviour
{
	public float intensity = 0.5f;
}

public class ColorCorrectionCurves : MonoBehaviour
{
	public float saturation = 1;
}
