/*
 * Rotates and shifts a corridor so that a chosen ClassroomLoc child lines up with the room object.
 * Each number key sets a target side, and Flip turns the corridor by the yaw from oldSide to
 * newSide. FindRooms then re-reads the location children, and the corridor is moved by the offset
 * from that location to room. The offset is read after the turn, so it reflects where the location
 * lies once rotated.
 */
using UnityEngine;

[System.Serializable]
public class TeleporterTest : MonoBehaviour {
	public TeleporterTest() {
		this.doors = new GameObject[9];
	}
	public GameObject corridor;
	
	public Transform room1;
	public Transform room2;
	public Transform room3;
	public Transform room7;
	public Transform room8;
	public Transform room9;
	
	public GameObject [] doors;
	public GameObject room;
	public GameObject player;
	
	public int oldSide;
	public int newSide;

    public virtual void Start(){
	}
	
    public virtual void Update(){
	
		if(Input.GetKeyDown("1")){
			newSide=2;
			
			Flip();
			FindRooms();
			// Subtracting location minus room makes the location land on room's position. For
			// example, a location at (10,0,0) and room at (2,0,0) move the corridor by (-8,0,0).
			corridor.transform.position -= (room1.position-room.transform.position);
		}
		
		if(Input.GetKeyDown("2")){
			newSide=2;
			Flip();
			FindRooms();
			corridor.transform.position -= (room2.position-room.transform.position);
		}
		
		if(Input.GetKeyDown("3")){
			newSide=2;
			Flip();
			FindRooms();
			corridor.transform.position -= (room3.position-room.transform.position);
		}
		
		// Keys 4 and 6 also align ClassroomLoc3, after turning to side 1 or side 3.
		if(Input.GetKeyDown("4")){
			newSide=1;
			Flip();
			FindRooms();
			corridor.transform.position -= (room3.position-room.transform.position);
		}
		
		if(Input.GetKeyDown("6")){
			newSide=3;
			Flip();
			FindRooms();
			corridor.transform.position -= (room3.position-room.transform.position);
		}
		
		
		
		if(Input.GetKeyDown("7")){
			newSide=0;
			Flip();
			FindRooms();
			corridor.transform.position -= (room7.position-room.transform.position);
		}
		
		if(Input.GetKeyDown("8")){
			newSide=0;
			Flip();
			FindRooms();
			corridor.transform.position -= (room8.position-room.transform.position);
		}
		
		if(Input.GetKeyDown("9")){
			newSide=0;
			Flip();
			FindRooms();
			corridor.transform.position -= (room9.position-room.transform.position);
		}
		
		
	}
	
    /// <summary>
    /// Sides 0 to 3 are quarter turns, and the yaw is 90 times the step from oldSide to newSide,
    /// wrapped into -90 to 180. For example, 1 to 3 gives 180 and 3 to 0 gives 90. A side outside 0
    /// to 3 leaves flip at 0.
    /// </summary>
    public virtual void Flip() {
		int flip = 0;
		if(oldSide==0){
			if(newSide==0)
				flip=0;
			if(newSide==1)
				flip=90;
			if(newSide==2)
				flip=180;
			if(newSide==3)
				flip=-90;
		}
		if(oldSide==1){
			if(newSide==0)
				flip=-90;
			if(newSide==1)
				flip=0;
			if(newSide==2)
				flip=90;
			if(newSide==3)
				flip=180;
		}
		if(oldSide==2){
			if(newSide==0)
				flip=180;
			if(newSide==1)
				flip=-90;
			if(newSide==2)
				flip=0;
			if(newSide==3)
				flip=90;
		}
		if(oldSide==3){
			if(newSide==0)
				flip=90;
			if(newSide==1)
				flip=180;
			if(newSide==2)
				flip=-90;
			if(newSide==3)
				flip=0;
		}
		corridor.transform.Rotate(new Vector3(0,flip,0));
		// Records the new side so the next Flip turns relative to it.
		oldSide=newSide;
	}
	
    public virtual void FindRooms() {
		room1 = transform.Find("ClassroomLoc1");
		room2 = transform.Find("ClassroomLoc2");
		room3 = transform.Find("ClassroomLoc3");
		room7 = transform.Find("ClassroomLoc7");
		room8 = transform.Find("ClassroomLoc8");
		room9 = transform.Find("ClassroomLoc9");
	}
	
	  public virtual void Main() {
		room1 = transform.Find("ClassroomLoc1");
		room2 = transform.Find("ClassroomLoc2");
		room3 = transform.Find("ClassroomLoc3");
		room7 = transform.Find("ClassroomLoc7");
		room8 = transform.Find("ClassroomLoc8");
		room9 = transform.Find("ClassroomLoc9");
		
		oldSide=0;
    }
}
