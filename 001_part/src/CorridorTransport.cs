/*
 * Teleports this object to the position and rotation of posList entry n-1 when number key n is
 * pressed, but only while trigger is on. Pressing q toggles trigger.
 */
using UnityEngine;

[System.Serializable]
public class CorridorTransport : MonoBehaviour {
	public CorridorTransport() {
		this.posList = new GameObject[9];
	}
	
	public GameObject[] posList; //9 possible positions
	public GameObject classroom;
	public bool trigger;

    public virtual void Start(){
	}
	
    public virtual void Update(){
		if(trigger==true){
			if(Input.GetKeyDown("1")) 
				Transport(1);
			if(Input.GetKeyDown("2"))
				Transport(2);
			if(Input.GetKeyDown("3"))
				Transport(3);
			if(Input.GetKeyDown("4"))
				Transport(4);
			if(Input.GetKeyDown("6"))
				Transport(6);
			if(Input.GetKeyDown("7"))
				Transport(7);
			if(Input.GetKeyDown("8"))
				Transport(8);
			if(Input.GetKeyDown("9"))
				Transport(9);
		}
		if(Input.GetKeyDown("q"))
			trigger = !trigger;
		
	}
	
    public virtual void Transport(int pos) {
		transform.position = posList[pos-1].transform.position;
		transform.rotation = posList[pos-1].transform.rotation;
		
	}
	
	  public virtual void Main() {
		// Main turns the keys off, while ClassroomTransport's Main turns them on.
		trigger = false;
    }
}
