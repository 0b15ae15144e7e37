/*
 * When the player enters this trigger while TicTacToe's inRoom2 is set, calls ExitRoom. The check
 * stops contacts from exiting a room that was never entered.
 */
using UnityEngine;

[System.Serializable]
public class ExitRoomTrigger : MonoBehaviour {
	
	public TicTacToe script;

    public virtual void Start(){
	}
	
    public virtual void Update(){
	}
	
    public virtual void OnTriggerEnter(Collider collider){
		if(collider.tag == "Player"){
			if(script.inRoom2){
				script.ExitRoom();
			}
		}
	}
	
	  public virtual void Main() {
        script = (TicTacToe) GameObject.Find("Tic Tac Toe").GetComponent(typeof(TicTacToe));
    }
}
