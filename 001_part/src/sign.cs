using UnityEngine;

/// <summary>
/// Sign that fades toward white near the player and toward near-black far away; textures are loaded
/// from Resources as "sign" plus num.
/// </summary>
[System.Serializable]
public class sign : MonoBehaviour {
	//"num" sets the sign's image, which numbered 1-5 from left to right, defaulted to 0 for blank
	public int num = 0;
	public GameObject player;
	public float distance;
	public float newDist;
	public float acc;

	// Use this for initialization
	public virtual void Start() {
		if(num != 0) //Load the sign's image by its number
			this.renderer.material.mainTexture = (Texture)Resources.Load("sign" + num);
	}

	// Update is called once per frame
	public virtual void Update() {
		//Fade the sign in as the player gets closer
		if(!mirrorHandle.held) {
			// Only x distance is used, since the signs are lined up along x.
			distance = Mathf.Abs(this.transform.position.x - player.transform.position.x);
			if(distance <= 6.5) this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(1, 1, 1), 0.01f);
			else if(distance <= 19) this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(1, 1, 1), 0.01f);
			else if(distance <= 30) this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(1, 1, 1), 0.02f);
			else this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(0.05f, 0.05f, 0.05f), 0.01f);
		}
		else {
			//Since the signs follow the mirror slower as well, begin to fade to black change when far away
			if(!mirrorHandle.end) {
				// While the mirror is held, distance is measured from x = 8.5 instead of from the
				// player.
				distance = Mathf.Abs(this.transform.position.x - 8.5f);
				if(distance <= newDist) this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(1, 1, 1), 0.03f);
				else this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(0.03f, 0.03f, 0.03f), 0.01f);
			}
			else {
				//Spread the lit range outwards once the mirror stops
				distance = Mathf.Abs(this.transform.position.x - 8.5f);
				// The lit radius grows faster over time: its speed starts at 3 and rises by 3.25
				// per second.
				newDist += (3 + acc) * Time.deltaTime;
				acc += 3.25f * Time.deltaTime;

				if(distance <= newDist) this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(1, 1, 1), 0.03f);
				else this.renderer.material.color = Color.Lerp(this.renderer.material.color, new Color(0.03f, 0.03f, 0.03f), 0.01f);
			}
		}
	}

	public virtual void Main() {
		//Set the distance to -1 so it's conveniently 0 when you start
		//Otherwise you can't see most signs in the first level, it was a nice visual but confusing :(
		newDist = -1;
		// Starting at -1 means a sign shows white while held only if it is closer to x = 8.5 than
		// the lit radius.
		acc = 0;
	}
}
