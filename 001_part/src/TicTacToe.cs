using UnityEngine;

/// <summary>
/// The classroom game: rooms 1 to 9 make a 3 x 3 board in number order. Walking into a room takes it for the
/// player, then the other side takes one; three in a row for the player wins.
/// </summary>
[System.Serializable]
public class TicTacToe : MonoBehaviour {
	public bool inRoom2;
	public ClassroomDoor currScript;
	public GameObject currRoom;
	
	// Who holds each room: 0 free, 1 the player, 2 the other side. Rooms 4 and 6 start with the other side, as
	// ClassroomDoor.InitDoor marks them.
	public int[] board = new int[]{ 0, 0, 0,
		2, 0, 2,
		0, 0, 0 };
	
	public DoorLock doorLock;
	public CRLights lights;
	public ClassroomTransport classroom;
	public GameObject[] cubes = new GameObject[9];

    public virtual void Start(){
		doorLock.Init();
	}
	
	/// <summary>
	/// currScript was opened from the corridor: the classroom is brought behind it and lit.
	/// </summary>
	public virtual void OpenDoor(){
		classroom.Transport(currScript.roomNum);
		lights.on = true;
	}

	public virtual void OpenDoorL(){
		currScript.TeleOpen();
	}

	/// <summary>
	/// The room is the clicked TestCube's, else currScript's. Only a free room is taken; then the other side takes
	/// the first free room whose door is not locked, and locks it.
	/// </summary>
	public virtual void EnterRoom(){
		int room = currRoom != null ? ((TestCube) currRoom.GetComponent(typeof(TestCube))).roomNum : currScript.roomNum;
		ClassroomDoor door = (ClassroomDoor) doorLock.doorList[room-1].GetComponent(typeof(ClassroomDoor));
		
		// A claim through a cube is not a walk into the classroom
		if(currRoom == null){
			inRoom2 = true;
			door.CloseBehind();
		}
		if(board[room-1] != 0)
			return;
		board[room-1] = 1;
		door.occupied = true;
		
		// Rows and columns, then both diagonals
		bool line = false;
		for(int i=0;i<3;i++){
			if(board[i*3]==1 && board[i*3+1]==1 && board[i*3+2]==1)
				line = true;
			if(board[i]==1 && board[i+3]==1 && board[i+6]==1)
				line = true;
		}
		if(board[4]==1 && ((board[0]==1 && board[8]==1) || (board[2]==1 && board[6]==1)))
			line = true;
		
		if(line){
			foreach(GameObject d in doorLock.doorList)
				((ClassroomDoor) d.GetComponent(typeof(ClassroomDoor))).won = true;
			lights.won = true;
			return;
		}
		
		for(int i=0;i<9;i++){
			door = (ClassroomDoor) doorLock.doorList[i].GetComponent(typeof(ClassroomDoor));
			if(board[i]==0 && !door.locked){
				board[i] = 2;
				door.occupied = true;
				doorLock.lockList[i] = true;
				doorLock.DoorUpdate();
				cubes[i].SendMessage("EnemyOccupy");
				return;
			}
		}
	}

	/// <summary>
	/// Back in the corridor the classroom lights go off and the corridor's come up.
	/// </summary>
	public virtual void ExitRoom(){
		inRoom2 = false;
		lights.on = false;
		lights.on2 = true;
	}
}
