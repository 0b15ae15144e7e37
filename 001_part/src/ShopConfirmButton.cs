/*
 * Press buys the selected slot through the ShopControl on "Shop Controller" and plays this
 * object's sound.
 */
using UnityEngine;

public class ShopConfirmButton : MonoBehaviour {
	void Press(){
		((ShopControl)GameObject.Find("Shop Controller").GetComponent(typeof(ShopControl))).Buy();
		audio.Play();
	}
}
