/*
 * On the first player contact with this trigger, destroys the cafe object and then the trigger
 * itself, so it fires only once.
 */
using UnityEngine;

[System.Serializable]
public class ClassroomFirstTrigger : MonoBehaviour {
	
	public GameObject cafe;

    public virtual void Start(){
	}
	
    public virtual void Update(){
	}
	
    public virtual void OnTriggerEnter(Collider collider){
		if(collider.tag == "Player"){
			Destroy(cafe);
			Destroy(gameObject);
		}
	}
	
	  public virtual void Main() {
    }
}
