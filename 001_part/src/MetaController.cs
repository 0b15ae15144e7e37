/*
 * On the first visit this sets beenToMeta; on later visits it deactivates this object and
 * activates the other one.
 */
using UnityEngine;

public class MetaController : MonoBehaviour {
	public GameObject other;
	
	void Start(){
		if (Game1SaveData.beenToMeta == true){
			other.active = true;
			this.gameObject.active = false;
		}else{
			Game1SaveData.beenToMeta = true;
		}
	}
}
