using UnityEngine;

[System.Serializable]
public class TicTacToe : MonoBehaviour {
	public bool inRoom2;
	public ClassroomDoor currScript;
	public GameObject currRoom;

	public virtual void OpenDoor(){
	}

	public virtual void OpenDoorL(){
	}

	public virtual void EnterRoom(){
	}

	public virtual void ExitRoom(){
	}
}
