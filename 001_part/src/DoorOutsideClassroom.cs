/*
 * On a left click while this object's Door is unlocked, activates the classroom, lights and
 * tic-tac-toe objects. It then locks the separate door's Door and sends Trigger to the trigger
 * object.
 */
using UnityEngine;

[System.Serializable]
public class DoorOutsideClassroom : MonoBehaviour {
	
	public GameObject classroom;
	public GameObject lights;
	public GameObject door;
	public GameObject ticTacToe;
	public GameObject trigger;

    public virtual void Start(){
			
	}
	
    public virtual void Update(){
	}
	
    public virtual void Interact() {
		if(Input.GetMouseButtonDown(0)){		
			if(((Door) GetComponent(typeof(Door))).locked==false){
				if(classroom.active==false)
					classroom.active=true;
				if(lights.active==false)
					lights.active=true;
				if(ticTacToe.active==false)
					ticTacToe.active=true;
				((Door) door.GetComponent(typeof(Door))).locked=true;
				trigger.SendMessage("Trigger");
			}
		}
	}
	
	
	  public virtual void Main() {
    }
}
