/*
 * On the first player entry, plays the Wind audio and switches CRLights to outside mode, where
 * only its dir light rises. It then detaches School Roof from its parent and deactivates the
 * corridor.
 */
using UnityEngine;

[System.Serializable]
public class OutsideTriggerRoof : MonoBehaviour {
	
	public bool trigger;
	
	public GameObject corridor;
	
	public GameObject CRLight;

    public virtual void Update(){
	}
	
    public virtual void OnTriggerEnter(Collider collider) {
	
		if(collider.gameObject.tag == "Player" && trigger==false){
			trigger=true;
			
			GameObject.Find("Wind").audio.Play();
			
			((CRLights) CRLight.GetComponent(typeof(CRLights))).outside = true;
			
			// Unparenting first keeps the roof from being deactivated if it sits under the
			// corridor.
			GameObject.Find("School Roof").transform.parent=null;
			
			corridor.active=false;
		}
	}
	
	  public virtual void Main() {
		 trigger = false;
    }
}
