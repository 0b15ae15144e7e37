/*
 * Cross-fades the music: ChangeMusic or ChangeMusicN restarts a 2.5-second timer whose first 1.25
 * s lowers the volume, after which the new clip starts once and the volume rises again.
 */
using UnityEngine;

public class BGM : MonoBehaviour {

	public float timer;
	public AudioClip newClip;
	public bool changed;
	
	public float timer2;
	
	void Start() {
	audio.volume=0;
	timer2=5;
	}

	// Update is called once per frame
	void Update () {
		if (timer < 2.5f) {
		timer+= Time.deltaTime;
		
		if (timer < 1.25f) {
		audio.volume=Mathf.Lerp(audio.volume, 0, timer/1.25f);
		}
		if (timer >= 1.25f && timer < 2.50f) {
			if (!changed) {
				audio.clip=newClip;
				audio.Play();
				changed=true;
			}
		
		audio.volume=Mathf.Lerp(audio.volume, 1, (timer-1.25f)/1.25f);
		}
	}
	// For 5 seconds after Start the volume is held at 1, overriding both the fade and the 0 set in
	// Start.
	if (timer2 > 0) {
		timer2-=Time.deltaTime;
		audio.volume=1;
	}
	
	
	}
	void ChangeMusic(AudioClip music) {
	timer=0;
	newClip=music;
	changed=false;
	}
	
	void ChangeMusicN() {
	timer=0;
	newClip=null;
	changed=false;
	}
}
