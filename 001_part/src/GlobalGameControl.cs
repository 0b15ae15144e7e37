/*
 * Startup step that caps the frame rate at 60 and restores saved game state from PlayerPrefs when
 * a save exists. It then loads the level recorded by a TESTINIT object if one is present, and
 * otherwise loads "Splash".
 */
using UnityEngine;

[System.Serializable]
public class GlobalGameControl : MonoBehaviour
{
	[System.NonSerialized]
	public static bool init;
	
	public virtual void  Awake (){
		Application.targetFrameRate = 60;
	}
	
	public virtual void  Start (){
		if(PlayerPrefs.HasKey("Game1SaveDataString")){
			var theSaveString = PlayerPrefs.GetString("Game1SaveDataString");
			// The save is stored as Base64 text, so it is decoded back to bytes before
			// LevelSerializer rebuilds the saved object tree.
			var theData = System.Convert.FromBase64String(theSaveString);
			LevelSerializer.LoadObjectTree(theData);
			init = true;
		}
		
		if(GameObject.Find("TESTINIT") != null){
			Application.LoadLevel(GameObject.Find("TESTINIT").GetComponent<TESTINIT>().level);
		}else if(Game1SaveData.currLevel != null){
			Debug.Log(Game1SaveData.currLevel);
			Application.LoadLevel("Splash");
		}else{
			Debug.Log("NOKEY");
			Application.LoadLevel("Splash");
		}
	}
	
	public virtual void  Update (){
	}
	public void  Main (){
		init = false;
	}
}
