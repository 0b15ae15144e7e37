/*
 * Plays a movie texture with its audio and silences the "BGM" object, then lets that music creep
 * back. After timing seconds it fades to "VN1" or to Game1SaveData.nextVN.
 */
using UnityEngine;

[System.Serializable]
public class TransitMovie : MonoBehaviour
{
	public MovieTexture movTexture;
	public float timing;
	public bool first;
	public GameObject bgm;
	public GameObject pic;
	public float timerkeeper;
	public void  Main (){bgm = GameObject.Find("BGM");}
	
	public virtual void  Start (){
		GetComponent<Renderer>().material.mainTexture = movTexture;
		movTexture.loop = false;
		bgm.GetComponent<AudioSource>().volume = 0;
		// "Transition 1" starts the movie one second late. Die and Pic are scheduled from Delayed,
		// so their delays count from the movie's start.
		if(Application.loadedLevelName == "Transition 1")Invoke("Delayed", 1);
		else{Invoke("Delayed", 0);}
		GetComponent<AudioSource>().Play();
	}
	
	public virtual void  Delayed (){
		movTexture.Play();
		Invoke("Die", timing);
		Invoke("Pic", 3.5F);
	}
	
	public virtual void  Update (){
		// Volume rises by 0.001 each frame, so it depends on frame rate: at 60 fps it reaches full
		// volume after about 17 seconds.
		bgm.GetComponent<AudioSource>().volume += 0.001f;
		timerkeeper += Time.deltaTime;
	}
	
	public virtual void  Die (){
		if(first)Camera.main.SendMessage("fadeOutLevelLong",  "VN1");
		else{Camera.main.SendMessage("fadeOutLevelLong",  Game1SaveData.nextVN);}
	}
	
	public virtual void  Pic (){
		pic.active = false;
	}
}
