/*
 * On the first player collision, swaps the N sprite for the K sprite, sets key 3 and fades out. It
 * goes to Transition 2 with VN3 queued if key 0 is already set, and to panoShed otherwise.
 * ClassroomDeath sets key 0 the same way, so whichever goal finishes second takes the Transition 2
 * path.
 */
using UnityEngine;

[System.Serializable]
public class GoalPlayhouseSpecial : MonoBehaviour {
	
	public bool win;
	public float winWait;
	
	public string level;
	
	public GameObject spriteN;
	public GameObject spriteK;
	
    public virtual void Start(){
		spriteK.active=false;
		spriteN.active=true;
	}
	
    public virtual void Update(){
	}
	
    public virtual void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag=="Player" && win==false){
			win=true;
			spriteK.active=true;
			spriteN.active=false;
			
			Game1SaveData.keys[3] = true;
			
			if(Game1SaveData.keys[0] == true)
			{
				Game1SaveData.nextVN = "VN3";
				
				
				Camera.main.SendMessage("fadeOutLevelLong","Transition 2");
			}
			else
			{
				Camera.main.SendMessage("fadeOutLevelLong","panoShed");
			}
		}
	
	}
	  public virtual void Main() {
        winWait = 0.5f;
    }
}
