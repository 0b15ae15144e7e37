using UnityEngine;

//The player's gaze in the first-person levels: what the camera looks at gets PopUp, and Interact on a click
public class Game2Var : MonoBehaviour
{
	public static GameObject textInteract;

	public void Update()
	{
		//Clear the prompt, whatever is in sight writes its own
		textInteract.GetComponent<TextMesh>().text = "";

		//Ray from the centre of the screen, only a short reach ahead
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 3))
		{
			GameObject target = hit.collider.gameObject;
			target.SendMessage("PopUp", SendMessageOptions.DontRequireReceiver);
			if(Input.GetMouseButtonDown(0))
			{
				target.SendMessage("Interact", SendMessageOptions.DontRequireReceiver);

				// A note opens on a click, once the short cooldown after it closed has run out.
				// Pause is the counterpart of the Resume that Examine sends when it closes.
				Examine examine = target.GetComponent<Examine>();
				if(examine != null && !examine.reading && examine.timer <= 0)
				{
					examine.reading = true;
					target.SendMessage("Pause");
				}
			}
		}
	}

	public void Main()
	{
		textInteract = GameObject.Find("Text Interact");
	}
}
