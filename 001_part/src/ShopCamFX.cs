/*
 * Each frame eases Bloom intensity toward 0.11, its threshold toward 0.58 and ScreenOverlay
 * intensity toward 0.56, so any spike decays. For example, overlay intensity at 1.5 drops to
 * 1.4906 after one frame.
 */
using UnityEngine;

public class ShopCamFX : MonoBehaviour {
	
	void Start(){
	
	}
	
	void Update(){
		((Bloom)GetComponent(typeof(Bloom))).bloomIntensity = Mathf.Lerp(((Bloom)GetComponent(typeof(Bloom))).bloomIntensity, 0.11f, 0.015f);
		((Bloom)GetComponent(typeof(Bloom))).bloomThreshhold = Mathf.Lerp(((Bloom)GetComponent(typeof(Bloom))).bloomThreshhold, 0.58f, 0.015f);
		((ScreenOverlay)GetComponent(typeof(ScreenOverlay))).intensity = Mathf.Lerp(((ScreenOverlay)GetComponent(typeof(ScreenOverlay))).intensity, 0.56f, 0.01f);
	}
}
