using UnityEngine;

/// <summary>
/// Main menu entry; the level string picks the action on click.
/// </summary>
public class MenuButtons : MonoBehaviour
{
	public bool hover;
	public GameObject text;
	public string level; // the level
	
	
	public GameObject house;
	public GameObject rabbits;
	
	public float timer;

	// Use this for initialization
	public void Start ()
	{
		// The "???" entry is hidden while the secret door stays locked.
		if (Game1SaveData.secretDoorLocked && level == "???") this.gameObject.active = false;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if (MenuControl.hover == this.gameObject) {
			text.renderer.material.color = new Color(1, 1, 0.8F, 1);
			timer += Time.deltaTime;
		} else {
			text.renderer.material.color = new Color(0.8F, 0.8F, 0.8F, 0.5F);
			timer = 0;
		}
		
		// Rabbit emission ramps from 0 to 15 over the first second of hover and drops to 0 when
		// hover leaves.
		rabbits.particleSystem.emissionRate = Mathf.Lerp(0, 15, timer);
		
	}
	
	// attached to button, goes to level in button
	
    public void OnMouseUpAsButton()
    {
    	if (level == "PLAY") {
			// The round counter is increased here when PLAY is clicked.
			Game1SaveData.rounds++;
			Application.LoadLevel("title select"); // button ONLY deals with What Type of Game
		}
    	
    	if (level == "SHOP") Application.LoadLevel("shop");
    	if (level == "EQUIP")	Application.LoadLevel("equip");
    	if (level == "QUIT")  {
			// Same quit rule as ExitButton.Press: quit only when no visited level name is stored.
			if (!Game1SaveData.beenToIC || Game1SaveData.currLevel == null || Game1SaveData.currLevel == string.Empty) {
		  		Application.Quit();
		        Screen.fullScreen = false; // fixes bug where if you quit straight from full-screen, it doesn't automatically exit
			} else {
		        Screen.lockCursor = true;
		        Debug.Log(Game1SaveData.currLevel);
		        GameObject.Find("Global Controller Screenout").SendMessage("Screenout", Game1SaveData.currLevel);
			}
		}
    	
    	
    	if (level == "???") {
    		GameObject.Find("Creak").audio.Play();
    		Camera.main.SendMessage("fadeOutLevel", "secret1");
    	}
    }
    
   public void OnMouseDown() {
    	GameObject.Find("Select").audio.Play();
    }
    	
    public void OnMouseEnter() {
    	Debug.Log("YO");
    	MenuControl.hover = this.gameObject;
    	GameObject.Find("Hover").audio.Play();
    }
}
