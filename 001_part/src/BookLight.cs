using UnityEngine;

//The script for the invisible light that shows where the player's cursor is on the ending screen (The Accomplice)
public class BookLight : MonoBehaviour 
{
	public void Start()
	{
	}

	public void Update () 
	{
		Vector3 pos = new Vector3();

		//Transform the mouse's position to alook at the flat 2D view of the book
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();

		if (Physics.Raycast (ray, out hit)) 
		{
			pos = hit.point;
			// The light sits at a fixed depth in front of the book.
			pos.z = -1.5f;
		}
		// If the ray hits nothing, the light falls back to the origin.
		transform.position = pos;
	}

	public void Main()
	{
	}
}
