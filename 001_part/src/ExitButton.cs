using UnityEngine;

/// <summary>
/// Loads the named level on click unless it is a quit button; Press handles quitting.
/// </summary>
public class ExitButton : MonoBehaviour
{
    public string level;
    public bool quit;
    public bool menu;


	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
	}
	
	
    public void OnMouseEnter() 
    {
        if (menu) 		renderer.material.color = new Color(0.2F, 0.8F, 1, 1);
    }
    
    public void OnMouseDown() 
    {
    	if (menu) 		renderer.material.color = new Color(1, 0.2F, 0.2F, 1);
    }
    
    public void OnMouseExit() 
    {
    	if (menu) 		renderer.material.color = new Color(1, 1, 1, 1);
    }

    public void OnMouseUpAsButton()
    {
    	if (!quit) Application.LoadLevel(level);
    }
    
    public void Press() {
        // Quits unless a level was visited and its name is set, in which case it hands that level
        // to the screenout controller.
        if (!Game1SaveData.beenToIC || Game1SaveData.currLevel == null || Game1SaveData.currLevel == string.Empty) {
      		Application.Quit();
            Screen.fullScreen = false; // fixes bug where if you quit straight from full-screen, it doesn't automatically exit
    	} else {
            Screen.lockCursor = true;
            Debug.Log(Game1SaveData.currLevel);
            GameObject.Find("Global Controller Screenout").SendMessage("Screenout", Game1SaveData.currLevel);
     	}
    }
}
