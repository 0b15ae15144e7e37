/*
 * Fades in a level marker once the player's rabidity, virility or rush level, chosen by type 1, 2
 * or 3, reaches this marker's level; other type values leave it unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Game1GUILevel : MonoBehaviour
{
	public int type;
	public int level;

	public void Start()
	{
		// Each type starts fully transparent in its own tint, so the marker is hidden until Update
		// raises its alpha.
		if (type == 1) renderer.material.color = new Color(0.5f, 0.25f, 0.25f, 0);
		if (type == 2) renderer.material.color = new Color(0.25f, 0.5f, 0.5f, 0);
		if (type == 3) renderer.material.color = new Color(0.33f, 0.5f, 0.25f, 0);
	}



	public void Update()
	{
		if (type == 1) if (Game1Var.rabidityLvl >= level)
		{
			// Alpha closes 10% of the gap to 1 each frame and is never lowered, so once a marker
			// is shown it stays shown.
			float newAlpha = Mathf.Lerp(renderer.material.color.a, 1, 0.1f);
			Color newColor = renderer.material.color;
			newColor.a = newAlpha;
			renderer.material.color = newColor;
		}
		if (type == 2) if (Game1Var.virilityLvl >= level)
		{
			float newAlpha2 = Mathf.Lerp(renderer.material.color.a, 1, 0.1f);
			Color newColor2 = renderer.material.color;
			newColor2.a = newAlpha2;
			renderer.material.color = newColor2;
		}
		if (type == 3) if (Game1Var.rushLvl >= level)
		{
			float newAlpha3 = Mathf.Lerp(renderer.material.color.a, 1, 0.1f);
			Color newColor3 = renderer.material.color;
			newColor3.a = newAlpha3;
			renderer.material.color = newColor3;
		}
	}



	public void Main()
	{
	}
}
