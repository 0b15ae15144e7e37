using UnityEngine;

/// <summary>
/// Street light that fades in within 20 units of the player, and always while the mirror is held.
/// </summary>
[System.Serializable]
public class streetLight : MonoBehaviour {
	//"player" is self-explanatory
	//"pole" is the lightpole on the model, as the materials have to be changed independently of the light
	public GameObject player;
	/// <summary>
	/// pole is set in Main, so it stays null until Main runs unless it is assigned in the
	/// inspector.
	/// </summary>
	public Transform pole;

	// Use this for initialization
	public virtual void Start() {
	}

	// Update is called once per frame
	public virtual void Update() {
		//Light up near the player, or always while the mirror is held
		if(!mirrorHandle.held && (player.transform.position - this.transform.position).magnitude <= 20) {
			//Fade lightpole and light in and out based on distance
			this.light.intensity = Mathf.Lerp(this.light.intensity, 8, 0.07f);
			// Material slot 1 on the pole is the part that glows, and it is lit along with the
			// light.
			pole.renderer.materials[1].color = Color.Lerp(pole.renderer.materials[1].color, new Color(1.0f, 0.9f, 0.55f), 0.07f);
		}
		else if(!mirrorHandle.held) {
			//Fade lightpole and light in and out based on distance
			this.light.intensity = Mathf.Lerp(this.light.intensity, 0, 0.1f);
			pole.renderer.materials[1].color = Color.Lerp(pole.renderer.materials[1].color, new Color(0, 0, 0), 0.1f);
		}
		else {
			//Fade lightpole and light in and out based on distance
			this.light.intensity = Mathf.Lerp(this.light.intensity, 8, 0.07f);
			pole.renderer.materials[1].color = Color.Lerp(pole.renderer.materials[1].color, new Color(1.0f, 0.9f, 0.55f), 0.07f);
		}
	}

	public virtual void Main() {
		//Find the lightpole
		pole = this.transform.Find("S_StreetLight");
	}
}
