/*
 * Shows the active power-up. The bar's depth follows the sum of the berserk, invulnerable and
 * haste timers, its texture and label name the power-up, and a screen overlay on the GUI camera
 * glows with the same total. When all timers are spent, the bar collapses at once while the label
 * and overlay fade out.
 */
using UnityEngine;

[System.Serializable]
public class Game1PowerupBar : MonoBehaviour
{
	public float gauge;
	public Texture2D textR;
	public Texture2D textG;
	public Texture2D textB;
	public GameObject text;
	public GameObject glow;
	public float ticker;

	public void Start()
	{
		ticker = Game1Var.beat;
	}

	public void Update()
	{
		gauge = Game1Var.berserk + Game1Var.invulnerable + Game1Var.haste;
		// These checks run in order, so when several timers are positive, haste wins over
		// invulnerable, which wins over berserk; once none is positive, the last texture and label
		// stay on while fading.
		if (Game1Var.berserk > 0)
		{
			renderer.material.mainTexture = textR;
			text.GetComponent<TextMesh>().text = "BERSERK";
			text.GetComponent<TextMesh>().renderer.material.color = new Color(1, 0.8f, 0.8f);
		}
		if (Game1Var.invulnerable > 0)
		{
			renderer.material.mainTexture = textB;
			text.GetComponent<TextMesh>().text = "INVULNERABLE";
			text.GetComponent<TextMesh>().renderer.material.color = new Color(0.8f, 1, 1);
		}
		if (Game1Var.haste > 0)
		{
			renderer.material.mainTexture = textG;
			text.GetComponent<TextMesh>().text = "HASTE";
			text.GetComponent<TextMesh>().renderer.material.color = new Color(0.8f, 1, 0.8f);
		}

		if (gauge > 0)
		{
			// A total of 4 gives depth 10 and overlay intensity 0.6, and the label's alpha climbs
			// 3.3% of the way to 1 each frame.
			float size = 25 * gauge / 10;
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, size);
			float newAlpha1 = Mathf.Lerp(text.GetComponent<TextMesh>().renderer.material.color.a, 1, 0.033f);
			Color newColor1 = text.GetComponent<TextMesh>().renderer.material.color;
			newColor1.a = newAlpha1;
			text.GetComponent<TextMesh>().renderer.material.color = newColor1;
			// screen overlay dinguses
			GameObject.Find("Main Camera/Camera GUI").GetComponent<ScreenOverlay>().intensity = gauge / 10 + 0.2f;
		}
		else
		{
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0);
			// Fades out more slowly than it fades in, at 2% of the remaining alpha per frame,
			// while the overlay eases 10% toward 0.
			float newAlpha2 = Mathf.Lerp(text.GetComponent<TextMesh>().renderer.material.color.a, 0, 0.02f);
			Color newColor2 = text.GetComponent<TextMesh>().renderer.material.color;
			newColor2.a = newAlpha2;
			text.GetComponent<TextMesh>().renderer.material.color = newColor2;
			// screen overlay dinguses
			GameObject.Find("Main Camera/Camera GUI").GetComponent<ScreenOverlay>().intensity = Mathf.Lerp(GameObject.Find("Main Camera/Camera GUI").GetComponent<ScreenOverlay>().intensity, 0, 0.1f);
		}
	}



	public void Main()
	{
		text = GameObject.Find("Text Powerup");
		glow = GameObject.Find("Powerup Glow");
	}
}
