/*
 * Swings a door's parent transform between a closed and an open yaw, easing every physics step
 * toward whichever one the open flag selects. On a left click, Interact plays the locked sound or
 * toggles open. When opening while TicTacToe's inRoom2 is false, it registers this door as
 * currScript and calls OpenDoor. When inRoom2 is true, it calls OpenDoorL and leaves the door
 * shut. Rooms 4 and 6 start occupied and are relocked every step until won is set.
 */
using UnityEngine;

[System.Serializable]
public class ClassroomDoor : MonoBehaviour {
	public ClassroomDoor() {
		openSize = 89;
	}
	
	public float openSize;

	public TicTacToe script;
	
	public int realRoomNum;
	public int roomNum;
	public bool occupied;
	public bool locked;
	
	public bool open;
	
	public Vector3 startAngle;
	public Vector3 openAngle;
	
	public bool closeAction;
	public bool openAction;
	
	public bool won;
	
	public Transform audioOpen;
	public Transform audioClose;
	public Transform audioLocked;
	
    public virtual void Start(){
		InitDoor();
		startAngle = transform.parent.localEulerAngles;
		openAngle = new Vector3(startAngle.x,startAngle.y+openSize,startAngle.z);
		
		// A negative open yaw shifts both angles up by 359.5 so the Slerp runs between
		// non-negative values. For example, a start of -100 with openSize 89 gives an open yaw of
		// -11, and the pair becomes 259.5 and 348.5.
		if(!(openAngle.y >= 0)){		
			startAngle.y = startAngle.y+359.5f;
			transform.parent.localEulerAngles = new Vector3( transform.parent.localEulerAngles.x, startAngle.y, transform.parent.localEulerAngles.z);
			openAngle.y = 359.5f+openAngle.y;
		}
	}
	
    public virtual void FixedUpdate(){
		if(open){
			Open();
		}
		
		if(!open){
			Close();
		}
		
		if(!won){
			if(realRoomNum == 4 || realRoomNum == 6){
				locked = true;
			}
		}
	}
	
    public virtual void InitDoor(){
		roomNum = realRoomNum;
		
		if(realRoomNum != 4 && realRoomNum != 6){
			occupied = false;
		}
		else{
			occupied = true;
		}
	}
	
	
	public virtual void Interact(){
		if(Input.GetMouseButtonDown(0) && locked == true){
			Locked();
		}
		if(Input.GetMouseButtonDown(0) && locked == false){
			if(open==false && script.inRoom2==false){
				open = true;
				audioOpen.audio.Play();
				
				script.currScript = this;
				script.OpenDoor();
			}
			else if(open==false && script.inRoom2==true){
				script.OpenDoorL();
			}
			else{
				open = false;
				audioClose.audio.Play();
			}
		}
	}
	
	public virtual void TeleOpen(){
		open = true;
		audioOpen.audio.Play();
	}
	
	public virtual void PopUp(){
		if(locked == true){
			((TextMesh) Game2Var.textInteract.GetComponent(typeof(TextMesh))).text = "Locked";
		}
	
		if(locked == false && open == true){
			((TextMesh) Game2Var.textInteract.GetComponent(typeof(TextMesh))).text = "Close Door";
		}
		if(locked == false && open == false){
			((TextMesh) Game2Var.textInteract.GetComponent(typeof(TextMesh))).text = "Open Door";
		}	
	}
	
	public virtual void Open(){
			// A factor of 0.05 moves the door 5% of the remaining angle per step, so it eases
			// rather than snaps; closing uses 0.055.
			transform.parent.localEulerAngles = Vector3.Slerp( transform.parent.localEulerAngles, openAngle, 0.05f);
	}
	
	public virtual void Close(){
			transform.parent.localEulerAngles = Vector3.Slerp( transform.parent.localEulerAngles, startAngle, .055f);
	}
	
    public virtual void Locked(){
		audioLocked.audio.Play();
	}
	
    public virtual void CloseBehind(){
		open=false;
		audioClose.audio.Play();
	}
	
	  public virtual void Main() {
        script = (TicTacToe) GameObject.Find("Tic Tac Toe").GetComponent(typeof(TicTacToe));
		
		audioOpen = this.transform.Find("AudioOpen");
		audioClose = this.transform.Find("AudioClose");
		audioLocked = this.transform.Find("AudioLocked");
    }
}
