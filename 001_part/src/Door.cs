using UnityEngine;

//This is the door interactable (The Secret)
public class Door : MonoBehaviour 
{
	public float openSize = 110;
	public bool locked;
	public bool open;
	public Vector3 startAngle;
	public Vector3 openAngle;
	public bool closeAction;
	public bool openAction;
	public Transform audioOpen;
	public Transform audioClose;
	public Transform audioLocked;

	public void Start () 
	{
		// Rotation is applied to the parent, so a door needs a parent transform to act as its
		// hinge.
		startAngle = transform.parent.transform.eulerAngles;
		openAngle = new Vector3(startAngle.x, startAngle.y + openSize, startAngle.z);
		// A negative open angle makes the slerp pass the wrong way across 0/360. Adding 359.5 to
		// both angles keeps them in one positive range; for example, 0 and -110 become 359.5 and
		// 249.5.
		if(openAngle.y < 0)
		{
			startAngle.y = startAngle.y + 359.5f;
			Vector3 angles = transform.parent.transform.eulerAngles;
			angles.y = startAngle.y;
			transform.parent.transform.eulerAngles = angles;
			//Workaround for slerp to fix a bug
			openAngle.y = 359.5f + openAngle.y;
		}
	}

	public void Update () 
	{
		//Monitor open and close status
		if(open == true && locked == false)
		{
			Open();
		}
		
		if(open == false && locked == false)
		{
			Close();
		}
	}

	public void Interact()
	{
		//When pressed, toggle the open switch
		if(Input.GetMouseButtonDown(0) && locked == false)
		{
			// The sound plays once when toggled. The swing itself runs in Update.
			open = !open;
			if(open)
			{
				audioOpen.audio.Play();
			}
			else
			{
				audioClose.audio.Play();
			}
		}

		//When pressed, but the door is locked, give a sound and don't let it open
		if(Input.GetMouseButtonDown(0) && locked == true)
		{
			Locked();
		}
	}

	//Message popups for user friendly feedback
	public void PopUp()
	{
		if(locked == true)
		{
			((TextMesh)Game2Var.textInteract.GetComponent(typeof(TextMesh))).text = ("Locked");
		}
		
		if(locked == false && open == true)
		{
			((TextMesh)Game2Var.textInteract.GetComponent(typeof(TextMesh))).text = ("Close Door");
		}
		
		if(locked == false && open == false)
		{
			((TextMesh)Game2Var.textInteract.GetComponent(typeof(TextMesh))).text = ("Open Door");
		}
	}

	//Make the open or closed states on lerp to their open states
	public void Open()
	{
			// A fixed factor each frame eases the door in, so it only nears the target and never
			// reaches it exactly. Closing is slightly faster at 0.055.
			transform.parent.transform.eulerAngles = Vector3.Slerp(transform.parent.transform.eulerAngles, openAngle, 0.05f);
	}
	public void Close()
	{
			transform.parent.transform.eulerAngles = Vector3.Slerp(transform.parent.transform.eulerAngles, startAngle, 0.055f);
	}
	public void Locked()
	{
		audioLocked.audio.Play();
	}

	//Sometimes in cutscenes no interaction is desired, so this forces it open
	public void OneOffOpen()
	{
		open = true;
		// OneOffOpen ignores the lock flag, but Update moves the door only while it is unlocked.
		audioOpen.audio.Play();
	}

	//Turns the door's closed and open angles around by 180 degrees
	public void FlipDoors()
	{
		// Each angle is wrapped into 0 to 360. Both angles must be flipped together, or the door
		// swings across its frame.
		if(startAngle.y >= 180)
			startAngle.y = startAngle.y - 180;
		else
			startAngle.y = startAngle.y + 180;

		if(openAngle.y >= 180)
			openAngle.y = openAngle.y - 180;
		else
			openAngle.y = openAngle.y + 180;
	}

	public void Main()
	{
		audioOpen = transform.Find("AudioOpen");
		audioClose = transform.Find("AudioClose");
		audioLocked = transform.Find("AudioLocked");
	}
}
