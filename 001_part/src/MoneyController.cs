/*
 * Credits gold, spawns a floating "+$" label for known tags, and plays the coin sound with per-tag
 * camera bursts and volume.
 */
using System;
using UnityEngine;
[Serializable]
public class MoneyController : MonoBehaviour
{
	public GameObject moneyText;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.position = Camera.main.transform.position;
	}
	
	public virtual void GainGold(GameObject sender, int gold)
	{
		// Integer division: 25 gold adds 2 and the remainder is lost.
		Game1Var.currGold += (gold / 10);
		if ((sender.tag == "House" || sender.tag == "Rabbit") || sender.tag == "Token" || sender.tag == "Powerup")
		{
			GameObject newMoney = (GameObject) (UnityEngine.Object.Instantiate(moneyText, sender.transform.position + new Vector3(0, 2, -4), Quaternion.Euler(0, 0, 0)));
			((TextMesh) newMoney.GetComponent(typeof(TextMesh))).text = ("+$" + Mathf.Round((gold / 10)));
		}
		if (sender.tag == "House")
		{
			Game1Var.cameraFX.Burst(0.3f);
			audio.Play();
		}
		if (sender.tag == "Token")
		{
			Game1Var.cameraFX.Burst(3f);
			audio.Play();
		}
		// Powerups play at 0.7 volume and only a quarter of the time; any other tag restores full
		// volume.
		if (sender.tag == "Powerup")
		{
			audio.volume = 0.7f;
			if (!(UnityEngine.Random.value >= 0.25f))
			{
				audio.Play();
			}
		}
		else
		{
			audio.volume = 1;
		}
	}
	
	public virtual void Main()
	{
		moneyText = (GameObject) Resources.Load("Text Money");
	}
}
