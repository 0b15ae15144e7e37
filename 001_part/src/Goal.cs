/*
 * Marks a distance line by moving its parent each frame. A record marker goes to
 * Game1SaveData.record, and any other marker goes to nextDistance. The first rabbit to touch it
 * sets off one celebration of effects, sounds and popup text.
 */
using UnityEngine;

public class Goal : MonoBehaviour
{
	public bool record;
	
	public GameObject part;
	public GameObject textPref;
	public GameObject glow;
	
	public bool trigger;
	
	public virtual void Start()
	{
		Game1SaveData.breached = false;
	}
	
	public virtual void Update()
	{
		// A record marker whose saved record is 10 or below destroys its whole parent, so no
		// record line is shown.
		if (record && Game1SaveData.record > 10)
		{
			var w = Game1SaveData.record;
			var p = transform.parent.transform.position;
			p.y = w;
			transform.parent.transform.position = p;
		}
		
		else if (record && Game1SaveData.record <= 10) Destroy(transform.parent.gameObject);
		
		else
		{
			var d = Game1SaveData.nextDistance;
			var p = transform.parent.transform.position;
			p.y = d;
			transform.parent.transform.position = p;
		}
	}

	public virtual void OnTriggerEnter(Collider collider)
	{
		// The trigger flag limits the celebration to the first rabbit.
		if (collider.tag == "Rabbit" && trigger == false)
		{
			Game1Var.cameraFX.Burst(5);

			Game1Var.soundApplause.audio.Play();
			Game1Var.soundCheer.audio.Play();
			
			// The popup appears 8 units above and 1 unit in front of the camera position.
			var dtext = Instantiate(textPref, Camera.main.transform.position + new Vector3(0, 8, 1), transform.rotation) as GameObject;
			dtext.transform.localScale *= 1.1f;
			
			if (record)
			{
				(dtext.GetComponent(typeof(TextMesh)) as TextMesh).text = "NEW RECORD!";
				
				glow.renderer.material.color = new Color(0.5f, 0.4f, 0, 1);
				dtext.renderer.material.color = new Color(1, 1, 0.5f);
			}
			else
			{
				// Only the non-record marker sets breached. Start resets it to false for each run.
				Game1SaveData.breached = true;
				
				(dtext.GetComponent(typeof(TextMesh)) as TextMesh).text = Game1SaveData.nextDistance + "m" + "\n" + "BREACHED!";
				
				glow.renderer.material.color = new Color(0.8f, 0.3f, 0f, 1);
				dtext.renderer.material.color = new Color(1, 0.3f, 0.2f);
			}
			
			
			collider.enabled = false;
			trigger = true;
			
			part.particleSystem.startSpeed = 9;
			part.particleSystem.Emit(100);
			part.particleSystem.Play();
		}
	}
	
	public virtual void Main()
	{
		textPref = Resources.Load("Text Popup") as GameObject;
		glow = GameObject.Find("Main Camera/Camera GUI/Powerup Glow");
	}
}
