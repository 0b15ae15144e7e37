/*
 * Survives level loads. If no "Game 1 Save" object exists, it stores the current level index and
 * loads "Init", which then returns to that level.
 */
using UnityEngine;

[System.Serializable]
public class TESTINIT : MonoBehaviour
{
	public int level;
	
	public virtual void  Awake (){
		DontDestroyOnLoad(this.transform.gameObject);
	}
	
	public virtual void  Start (){
		if(GameObject.Find("Game 1 Save") == null){
			level = Application.loadedLevel;
			Application.LoadLevel("Init");
		}
	}
	
	public virtual void  Update (){
	}
	public void  Main (){}
}
