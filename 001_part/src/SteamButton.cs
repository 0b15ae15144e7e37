/*
 * Makes a tinted button that toggles box2 on every press. While on is set, it also toggles box and
 * fills box with its text on the first such press.
 */
using UnityEngine;

public class SteamButton : MonoBehaviour {
	public bool init = false;
	public GameObject[] textList = new GameObject[12];
	public string[] stringList = new string[12];
	public bool on = false;
	public GameObject box;
	public GameObject steamText;
	public GameObject box2;
	
	void Start(){
		renderer.material.color = new Color(0.7f, 0.85f, 1f, 0.8f);
	}
	
	void Update(){
	}
	
	void OnMouseEnter(){
		renderer.material.color = new Color(1, 1, 1, 1);
	}
	
	void OnMouseExit(){
		renderer.material.color = new Color(0.7f, 0.85f, 1f, 0.8f);
	}
	
	void OnMouseDown(){
		renderer.material.color = new Color(1f, 0.9f, 0.8f, 1f);
		box2.active = !box2.active;
		
		if (on){
			box.active = !box.active;
			if (!init){
				InitText();
				init = true;
			}
		}
		
	}
	
	void OnMouseUp(){
		renderer.material.color = new Color(1, 1, 1, 0.8f);
	}
	
	/// <summary>
	/// Builds 12 TextMesh rows from stringList, spaced 1.2 units apart from y 0.53723 down to
	/// -12.66277. The rows are parented to box, so they show and hide with it.
	/// </summary>
	void InitText(){
		for (int i = 0; i < 12; i++){
			float yPos = 0.53723f - i*1.2f;
			textList[i] = (GameObject) Instantiate(steamText, new Vector3(-18.5f, yPos, box.transform.position.z - 0.5f), Quaternion.Euler (0, 0, 0));
			((TextMesh)textList[i].GetComponent(typeof(TextMesh))).text = stringList[i];
			textList[i].transform.parent = box.transform;
		}
	}
	
	void Main(){
		init = false;
		on = false;
		steamText = (GameObject) Resources.Load("Steam Text Basic");
	}
}
