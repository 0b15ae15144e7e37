using UnityEngine;

/// <summary>
/// Scrolls the texture down by 0.01 × speed per frame, so the rate depends on frame rate.
/// </summary>
public class MenuRabbits : MonoBehaviour
{
	public float speed;

	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
	    Vector2 offset = renderer.material.mainTextureOffset;
	    offset.y -= 0.01F * speed;
	    renderer.material.mainTextureOffset = offset;
	}
}
