/*
 * Runs the game-over tally. `Start` adds the last run's gold and distance to the static totals,
 * awards tokens by distance, and flags a new distance record. `Update` counts four on-screen
 * numbers up toward their targets and awards timed bonuses: 10 tokens for a breach at 1 s, 5
 * tokens for a new record at 3 s, and it shows the tutorial object at 5 s. `Main` looks up the
 * scene objects and resets the timers and flags.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameoverControl : MonoBehaviour
{
	public Game1SaveData scriptSave;
    public List<int> popList;
    
	public GameObject sound;
	
	
	public GameObject textPref;
	
	public GameObject textGold;
	public int goldOld;
	public GameObject textDistance;
	public int distanceOld;
	public GameObject textToken;
	public int tokenOld;
	public int 	tokenRan;
	public int tokenBonus;
	public GameObject textInvaded;
	public int invadedOld;
	
	public float 	timer;
	public float 	ticker;
	public bool 	stockCheck;
	public bool 	newStock;
	
	public bool newRecord;
	
	public GameObject tut;
	
	
	



	// Use this for initialization
	public void Start ()
	{
		tut.active = false;
		
		
		// stolen from input main
		goldOld = 0;
		distanceOld = 0;
        Game1SaveData.totalGold += Game1SaveData.lastGold;
        Game1SaveData.totalDistance += Game1SaveData.lastDistance;
        
        tokenOld = 0;
        // One token per 33 m, rounded. For example, 500 m gives 15.15, so 15 tokens, added to
        // `totalStock` at once.
        tokenRan = Mathf.RoundToInt(Game1SaveData.lastDistance/33F);
        Game1SaveData.totalStock += tokenRan;
        
        invadedOld = 0;
        
        // The comparison uses the unrounded distance, but the record is stored rounded: 120.6
        // becomes 121.
        if (Game1SaveData.lastDistance > Game1SaveData.record) {
            Game1SaveData.record = Mathf.RoundToInt(Game1SaveData.lastDistance);
        	newRecord = true;
        }
		
		textGold.GetComponent<TextMesh>().renderer.material.color = new Color(1, 0.9F, 0.5F);
		textToken.GetComponent<TextMesh>().renderer.material.color = new Color(0.33F, 0.66F, 1);
		textInvaded.GetComponent<TextMesh>().renderer.material.color = new Color(1, 0.4F, 0.2F);
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// Counting starts at 0.5 s. `ticker`/`jumpspeed` reaches 1 once `ticker` hits 2, about 2.5
		// s in, and from then on every value lands on its target. Because each lerp starts from
		// the value already shown, the count slows as it nears the target.
		float jumpspeed = 2;
	
		textGold.GetComponent<TextMesh>().text = goldOld.ToString();
		textDistance.GetComponent<TextMesh>().text = distanceOld.ToString() + "m";
		textToken.GetComponent<TextMesh>().text = tokenOld.ToString();
		textInvaded.GetComponent<TextMesh>().text = invadedOld.ToString();
		
		
		timer += Time.deltaTime;
		
		GameObject bump = null;
		
		
		if (timer >= 0.5F) {
			goldOld = (int) Mathf.Lerp((float) goldOld, Game1SaveData.lastGold, ticker/jumpspeed);
			distanceOld = (int) Mathf.Lerp((float) distanceOld, Game1SaveData.lastDistance, ticker/jumpspeed);
			// The target includes `tokenBonus`, so bonuses awarded later make the token count keep
			// climbing.
			tokenOld = (int) Mathf.Lerp((float) tokenOld, (float) tokenRan + tokenBonus, ticker/jumpspeed);
			invadedOld = (int) Mathf.Lerp((float) invadedOld, Game1SaveData.housesInvaded, ticker/jumpspeed);
		
			ticker += Time.deltaTime;
		}
		
		
		// The bonus goes both into the saved total and into `tokenBonus` for the display. Clearing
		// the static `breached` flag makes it fire once.
		if (timer >= 1 && Game1SaveData.breached ) {
			Game1SaveData.totalStock += 10;
			tokenBonus += 10;
			audio.Play(); 
			sound.audio.Play(); 
			Game1SaveData.breached = false;
			bump = (GameObject) Instantiate(textPref, Camera.main.transform.position + new Vector3(0, 0, 1), transform.rotation);
				bump.transform.localScale = bump.transform.localScale * 0.7F;
				bump.GetComponent<TextMesh>().text = "BREACH!" + "\n" + "10 BONUS TOKENS";
				bump.renderer.material.color = new Color(1, 0.75F, 0.75F);
				
			scriptSave.Breach();
		}
		
		// Clearing `newRecord` limits this bonus to one award per screen.
		if (timer >= 3 && newRecord) {
			Game1SaveData.totalStock += 5;
			tokenBonus += 5;
			audio.Play(); 
			sound.audio.Play(); 
			newRecord = false;
			bump = (GameObject) Instantiate(textPref, Camera.main.transform.position + new Vector3(0, 0, 1), transform.rotation);
				bump.transform.localScale = bump.transform.localScale * 0.7F;
				bump.GetComponent<TextMesh>().text = "NEW RECORD!" + "\n" + "5 BONUS TOKENS";
				bump.renderer.material.color = new Color(1, 0.75F, 0.75F);
		}
	
		
		// `tutStock` is static, so the tutorial appears only on the first game-over where it is
		// still false.
		if (timer >= 5 && !Game1SaveData.tutStock) {
			tut.active = true;
			Game1SaveData.tutStock = true;
		}
		
	}
	
	
	public void Main()
	{
		scriptSave = (Game1SaveData) GameObject.Find("Game 1 Save").GetComponent(typeof(Game1SaveData));
		
    	popList = new List<int>();
		
    	textPref = (GameObject) Resources.Load("Text Popup");
    	
    	textGold = GameObject.Find("Text Gold");
		textDistance = GameObject.Find("Text Distance");
		textToken = GameObject.Find("Text Token");
		textInvaded = GameObject.Find("Text Invaded");
		
		timer = 0;
		ticker = 0;
		stockCheck = false;
		newStock = false;
		
		newRecord = false;
	}
}
