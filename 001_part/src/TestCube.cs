/*
 * Clickable room cell for TicTacToe. Hovering sets or clears script.currRoom. Clicking an
 * unoccupied cell other than rooms 4, 5 and 6 calls EnterRoom, marks the cell occupied and colours
 * it green. EnemyOccupy marks the cell occupied and colours it red.
 */
using UnityEngine;

[System.Serializable]
public class TestCube : MonoBehaviour {
	
	public TicTacToe script;

	public int realRoomNum;
	
	public int roomNum;
	
	public bool occupied;

    public virtual void Start(){
		
		roomNum = realRoomNum;
		
	}
	
    public virtual void Update(){
	}
	
    public virtual void OnMouseEnter() {
		script.currRoom = this.gameObject;
	}
	
    public virtual void OnMouseExit() {
		script.currRoom = null;
	}
	
    public virtual void OnMouseUpAsButton() {
		if(roomNum!=4 && roomNum!=5 && roomNum!=6){
			if(occupied==false){
				script.EnterRoom();
				occupied = true;
				renderer.material.color = Color.green;
			}
		}
	}
	
    public virtual void EnemyOccupy() {
		occupied = true;
		renderer.material.color = Color.red;
	}
		
	  public virtual void Main() {
		script = (TicTacToe) GameObject.Find("Tic Tac Toe").GetComponent(typeof(TicTacToe));
    }
}
