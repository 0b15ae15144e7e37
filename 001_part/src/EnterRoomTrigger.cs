/*
 * When the player enters this trigger, calls TicTacToe.EnterRoom unless inRoom2 is already set, so
 * repeated contacts do not enter the room again.
 */
using UnityEngine;

[System.Serializable]
public class EnterRoomTrigger : MonoBehaviour {
	
	public TicTacToe script;

    public virtual void Start(){
	}
	
    public virtual void Update(){
	}
	
    public virtual void OnTriggerEnter(Collider collider){
		if(collider.tag == "Player"){
			if(script.inRoom2 == false){
				script.EnterRoom();
			}
		}
	}
	
	  public virtual void Main() {
        script = (TicTacToe) GameObject.Find("Tic Tac Toe").GetComponent(typeof(TicTacToe));
    }
}
