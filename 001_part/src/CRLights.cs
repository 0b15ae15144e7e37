/*
 * Fades four scene lights toward target intensities every frame, picking the targets from the on,
 * on2, won and outside flags. While not won, on raises blob and dir and dims omni2. Otherwise blob
 * and dir fade out, and the omni pair rises only if on2 is set. Once won, every light fades to 0
 * unless outside is set (OutsideTriggerRoof sets it), in which case only dir rises.
 */
using UnityEngine;

[System.Serializable]
public class CRLights : MonoBehaviour {

	public bool on;
	public bool on2;
	
	public bool won;
	
	public bool corridor;
	public bool outside;
	
	public GameObject blob;
	public GameObject dir;
	public GameObject omni;
	public GameObject omni2;

    public virtual void Start(){
	}
	
    public virtual void Update(){
		if(!won){
			if(on){
				// A Lerp factor of 0.07 closes 7% of the remaining gap each frame, so the lights
				// ease in and only approach their targets; the speed depends on frame rate.
				blob.light.intensity = Mathf.Lerp(blob.light.intensity, 1.8f, 0.07f);
				dir.light.intensity = Mathf.Lerp(dir.light.intensity, 0.5f, 0.07f);
				omni.light.intensity = Mathf.Lerp(omni.light.intensity, 0.075f, 0.07f);
				omni2.light.intensity = Mathf.Lerp(omni2.light.intensity, 0f, 0.07f);
			}
			else{
				blob.light.intensity = Mathf.Lerp(blob.light.intensity, 0f, 0.07f);
				dir.light.intensity = Mathf.Lerp(dir.light.intensity, 0f, 0.07f);
				if(on2){
					omni.light.intensity = Mathf.Lerp(omni.light.intensity, 0.276f, 0.07f);
					omni2.light.intensity = Mathf.Lerp(omni2.light.intensity, 0.13f, 0.07f);
				}
			}
		}
		else{
			if(!outside){
				blob.light.intensity = Mathf.Lerp(blob.light.intensity, 0f, 0.07f);
				dir.light.intensity = Mathf.Lerp(dir.light.intensity, 0f, 0.07f);
				omni.light.intensity = Mathf.Lerp(omni.light.intensity, 0f, 0.07f);
				omni2.light.intensity = Mathf.Lerp(omni2.light.intensity, 0f, 0.07f);
			}
			else{
				dir.light.intensity = Mathf.Lerp(dir.light.intensity, 1.130f, 0.07f);
			}
		}
	}
	
	  public virtual void Main() {
		on2=false;
    }
}
