using UnityEngine;

//The script for the buttons over the tiles on the title screen (All of The Bat)
public class TitleSelect : MonoBehaviour 
{
	public GameObject spiders;
	public GameObject boss;

	public void Start()
	{
		((TextMesh)GameObject.Find("Text Record").GetComponent(typeof(TextMesh))).text = Game1SaveData.record + "m";
	}

	public void Update () 
	{
	}

	public void OnMouseOver()
	{
		//Fade it out
		Color fade = renderer.material.color;
		// The alpha moves 10% of the way to 0.25 on each hovered frame, so it eases toward that
		// value.
		fade.a = Mathf.Lerp(renderer.material.color.a, 0.25f, 0.1f);
		renderer.material.color = fade;

		//Animate the guys
		Vector2 offset = spiders.renderer.material.mainTextureOffset;
		// The scroll is scaled by frame time, so it moves 0.09 texture units per second while
		// hovered.
		offset.y += Time.deltaTime * 0.09f;
		spiders.renderer.material.mainTextureOffset = offset;
		((Sprite)boss.GetComponent(typeof(Sprite))).framesPerSecond = 5;
	}

	public void OnMouseDown()
	{
		Application.LoadLevel("game");
	}

	public void OnMouseExit()
	{
		// Leaving the tile hides its overlay at once and stops the boss animation.
		Color fade = renderer.material.color;
		fade.a = 0;
		renderer.material.color = fade;
		((Sprite)boss.GetComponent(typeof(Sprite))).framesPerSecond = 0;
	}

	public void Main()
	{
		spiders = GameObject.Find("Spiders");
		boss = GameObject.Find("Boss");
	}
}
