using UnityEngine;

/// <summary>
/// Light that brightens when the player's x region matches group; the regions are 3 below -44.5, 2
/// up to 16.7 and 1 above.
/// </summary>
[System.Serializable]
public class signLight : MonoBehaviour {
	//"player" is self-explanatory, I think
	//"group" is which set it belongs to, used when set is off and either turning on, or needs to turn off because player moved
	//"playerStand" is where we convert the players xPos to be either 1-3 representing three regions
	//"colorDark" is the dark color
	//"colorLight" is the light color
	public GameObject player;
	/// <summary>
	/// group must be 1, 2 or 3 to ever match playerStand.
	/// </summary>
	public int group;
	public int playerStand;
	public Color colorDark;
	public Color colorLight;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
		//Convert position
		if(player.transform.position.x < -44.5f) playerStand = 3;
		else if(player.transform.position.x >= -44.5f && player.transform.position.x < 16.7f) playerStand = 2;
		else playerStand = 1;

		//Fade in/out, check a frame
		if(playerStand == group) this.renderer.materials[6].color = Color.Lerp(this.renderer.materials[6].color, new Color(0.5f, 0.5f, 0.5f), 0.1f);
		else this.renderer.materials[6].color = Color.Lerp(this.renderer.materials[6].color, new Color(0.05f, 0.05f, 0.05f), 0.1f);
	}

	public virtual void Main() {
	}
}
