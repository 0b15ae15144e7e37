/*
 * Runs once the object falls below y -166. If the roof is active, it sets key 0 and fades out: to
 * Transition 2 with VN3 queued when key 3 is already set, and to panoShed otherwise. If the roof
 * is inactive, it reloads the current level.
 */
using UnityEngine;

[System.Serializable]
public class ClassroomDeath : MonoBehaviour {
	
	public GameObject roof;
	
    public virtual void Start(){
		
		Screen.showCursor=false;
	}
	
    public virtual void Update(){
		if(transform.position.y < -166){
			if(roof.active){
				Game1SaveData.keys[0] = true;
				if(Game1SaveData.keys[3] == true)
				{
					Game1SaveData.nextVN = "VN3";
					
					
					Camera.main.SendMessage("fadeOutLevelLong","Transition 2");
				}
				else
				{
					Camera.main.SendMessage("fadeOutLevelLong","panoShed");
				}
			}
			else{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
    }
	
	  public virtual void Main() {
    }
}
