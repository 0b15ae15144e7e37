using UnityEngine;

//The script for blurring the background when the mouse is held over the book (The Accomplice)
public class DepthBlur : MonoBehaviour 
{
	public float distance;
	public DepthOfFieldScatter script;
	public float size;
	public float length;

	public void Start () 
	{
	
	}

	public void Update () 
	{
		if(Input.GetMouseButton(1))
		{
			//Ray is the shoot of the Raycast based on the look of the main camera
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(camera.pixelWidth/2, camera.pixelHeight/2, 0));
			RaycastHit hit = new RaycastHit();

			// A hit pulls the focus distance to 0; a miss sets it to 8.5.
			if (Physics.Raycast(ray, out hit))
				distance = 0;
			else
				distance = 8.5f;

			script.focalSize = 2;
			script.focalLength = distance;
		}
		else
		{
			// When the right mouse button is released, the stored defaults of 0.88 and 3.31 come
			// back.
			script.focalSize = size;
			script.focalLength = length;
		}
	}

	public void Main()
	{
		script = (DepthOfFieldScatter)GetComponent(typeof(DepthOfFieldScatter));
		size = .88f;
		length = 3.31f;
	}
}
