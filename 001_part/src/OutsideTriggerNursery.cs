/*
 * On the first player entry, plays the main camera's audio unless second is set. It then sets
 * trigger so later entries do nothing.
 */
using UnityEngine;

[System.Serializable]
public class OutsideTriggerNursery : MonoBehaviour {

	public bool trigger;
	
	public bool second;
	
	public GameObject light1;
	public GameObject light2;

    public virtual void Start(){
	}
	
    public virtual void Update(){
	}
	
    public virtual void OnTriggerEnter(Collider collider) {
	
		if(collider.gameObject.tag == "Player" && trigger==false){
			
			if(!second){
				Camera.main.audio.Play();
			}
			
			trigger=true;
		}
	}
	
	  public virtual void Main() {
		trigger=false;
    }
}
