/*
 * Opens the tutorial on the first shop visit; Press toggles it.
 */
using UnityEngine;

public class ShopTutButton : MonoBehaviour {
	public GameObject tut;

	void Start(){
		if (!Game1SaveData.shopTut){
			tut.active = true;
			Game1SaveData.shopTut = true;
		}
	}
	
	void Press(){
		tut.active = !tut.active;
	}


}
