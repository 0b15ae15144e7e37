/*
 * Animates the main menu around the button held in the static `hover`, which `Start` seeds with
 * the first button and `MenuButtons` sets on mouse enter. Each frame it eases the selector, the
 * camera and the rotating target toward that button's `house`. It also drifts the texture offsets
 * and bends the music pitch. The logo starts 7 units higher and eases toward local y 0.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour
{
	public static GameObject hover;
    public GameObject[] buttonList;
    public GameObject scrollS;
    public GameObject scrollL;
    public GameObject scrollM;
    
    public GameObject logo;
    
	public GameObject target; // the rabbit house in focus
	
	public MenuControl() {
		buttonList = new GameObject[5];
	}

	// Use this for initialization
	public void Start ()
	{
		hover = buttonList[0];
		
		Vector3 logoPos = logo.transform.localPosition;
		logoPos.y += 7;
		logo.transform.localPosition = logoPos;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		Vector3 scrollPos = scrollS.transform.position;
		// Each frame closes 20% of the remaining gap, which depends on frame rate. A gap of 10
		// becomes 8, then 6.4.
		scrollPos.y = Mathf.Lerp(scrollS.transform.position.y, hover.transform.position.y, 0.2F);
		scrollS.transform.position = scrollPos;
		
		// The hovered object must have a `MenuButtons` component with `house` set. The camera
		// settles 6 units to the right of that house.
		Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, ((MenuButtons) hover.GetComponent(typeof(MenuButtons))).house.transform.position + new Vector3(6, 0, 0), 0.075F);
		Vector3 camPos = Camera.main.transform.position;
		// z is forced after the lerp so the camera depth never drifts.
		camPos.z = -10; // fixes camera depth
		Camera.main.transform.position = camPos;
		
		// With the fifth button hovered, pitch sinks slowly (0.5% of the gap per frame) toward
		// 0.6. Otherwise it recovers quickly toward 1.
		if (hover == buttonList[4])	Camera.main.audio.pitch = Mathf.Lerp(Camera.main.audio.pitch, 0.6F, 0.005F);
		else 						Camera.main.audio.pitch = Mathf.Lerp(Camera.main.audio.pitch, 1, 0.2F); // a little weird comparison, but whatever
	

		Vector2 offsetL = scrollL.renderer.material.mainTextureOffset;
		// The two layers follow the button's local y at different scales and in opposite
		// directions. A y of 50 gives 0.5 here and about -0.29 below.
		offsetL.y = Mathf.Lerp(scrollL.renderer.material.mainTextureOffset.y, hover.transform.localPosition.y/100, 0.07F);
		scrollL.renderer.material.mainTextureOffset = offsetL;
		Vector2 offsetM = scrollM.renderer.material.mainTextureOffset;
		offsetM.y = Mathf.Lerp(scrollM.renderer.material.mainTextureOffset.y, hover.transform.localPosition.y/-170, 0.07F);
		scrollM.renderer.material.mainTextureOffset = offsetM;
		Vector2 offsetS = scrollS.renderer.material.mainTextureOffset;
		// This layer scrolls steadily sideways whatever is hovered.
		offsetS.x += 0.003F;
		scrollS.renderer.material.mainTextureOffset = offsetS;
		
		target.transform.Rotate(Vector3.up * Time.deltaTime * 30);
		
		target.transform.position = Vector3.Lerp(target.transform.position, ((MenuButtons) hover.GetComponent(typeof(MenuButtons))).house.transform.position + new Vector3(0, 0, 0), 0.045F);
		Vector3 targetPos = target.transform.position;
		// z is forced to 15 after the lerp.
		targetPos.z = 15; // fixes camera depth
		target.transform.position = targetPos;
		
		Vector3 logoPos = logo.transform.localPosition;
		logoPos.y = Mathf.Lerp(logo.transform.localPosition.y, 0, 0.02F);
		logo.transform.localPosition = logoPos;
	}
	
	
	public void Main()
	{

	}
}
