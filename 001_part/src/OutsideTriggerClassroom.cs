/*
 * While trigger is set and second is not, eases the main camera's DepthBlur toward length 1.8 and
 * size 1.2. Close deactivates the outside object.
 */
using UnityEngine;

[System.Serializable]
public class OutsideTriggerClassroom : MonoBehaviour {
	
	public bool trigger;
	
	public GameObject hub;
	public GameObject door1;
	public GameObject door2;
	public GameObject doorEnd;
	public GameObject outside;
	
	public GameObject omni;
	
	public bool second;

    public virtual void Start(){
	}
	
    public virtual void Update(){
		// A factor of 0.005 closes 0.5% of the gap per frame, so the blur drifts in slowly; the
		// main camera must carry a DepthBlur component.
		if (trigger==true && !second) {
			((DepthBlur) Camera.main.GetComponent(typeof(DepthBlur))).length = Mathf.Lerp(((DepthBlur) Camera.main.GetComponent(typeof(DepthBlur))).length, 1.8f, 0.005f);
			((DepthBlur) Camera.main.GetComponent(typeof(DepthBlur))).size = Mathf.Lerp(((DepthBlur) Camera.main.GetComponent(typeof(DepthBlur))).size, 1.2f, 0.005f);
			
		}
	}
	
	public virtual void Trigger() {
    }
	
    public virtual void Close() {
		outside.active=false;
	}
	
	  public virtual void Main() {
        trigger=false;
    }
}
