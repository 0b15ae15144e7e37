using UnityEngine;

//The script for how the paper scrolls on the instructions screen (All of The Bat)
public class OverlayScroll : MonoBehaviour 
{
	public Color color;
	public bool change;

	public void Start () 
	{
		if(change)
			renderer.material.color = color;
	}

	public void Update () 
	{
		Vector2 offset = renderer.material.mainTextureOffset;
		// The x and y offsets drift at different speeds, 0.03 and -0.08 per second, which gives a
		// diagonal scroll.
		offset.x += Time.deltaTime * 0.03f;
		renderer.material.mainTextureOffset = offset;
		offset = renderer.material.mainTextureOffset;
		offset.y -= Time.deltaTime * 0.08f;
		renderer.material.mainTextureOffset = offset;
	}

	public void Main()
	{
	}
}
