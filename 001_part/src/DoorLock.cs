/*
 * Copies a locked flag onto the ClassroomDoor of each of nine doors. Init locks the middle slots 3
 * to 5 and unlocks the rest.
 */
using UnityEngine;

[System.Serializable]
public class DoorLock : MonoBehaviour {

	public bool[] lockList = new bool[9];
	public GameObject[] doorList = new GameObject[9];

    public virtual void Start(){
	}
	
    public virtual void Update(){
	}
	
	public virtual void Init(){
		lockList = new bool[]{ false, false, false,
			true, true, true,
			false, false, false };
		
		DoorUpdate();
	}
	
	public virtual void DoorUpdate(){
		// lockList is read with the doorList index, so it must be at least as long as doorList;
		// empty door slots are skipped.
		for(int i=0;i<doorList.Length;i++){
			if(doorList[i]!=null){
				((ClassroomDoor) doorList[i].GetComponent(typeof(ClassroomDoor))).locked = lockList[i];
			}
		}
	}
	
	
	  public virtual void Main() {
    }
}
