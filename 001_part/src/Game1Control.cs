/*
 * Turns a mouse release into a rabbit move. Each frame it copies the selection and the hovered
 * house from Game1Var and the upgrade list from Game1SaveData. When the button goes up over a
 * valid target, it sends rabbits from every other selected house toward the hovered one, and two
 * equipped upgrades can make them start at the target or send a delayed second wave. SetHover
 * picks the hovered house from the mouse ray. Two notification handlers add gold and gauge, scaled
 * by Game1Stats multipliers, and Main fills the script references by looking objects up by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Game1Control : MonoBehaviour
{
	public Game1SaveData upgradeScript; //load upgradesList from script
	public Upgrade[] upgradesList = new Upgrade[19]; //access upgrades

	public Game1Var varScript; //load varScript
	public GameObject objectHover; //access varScript's variables
	public List<GameObject> objectSelect = new List<GameObject>();



	public void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "GainGold");
		NotificationCenter.DefaultCenter().AddObserver(this, "GainGauge");
	}



	public void Update()
	{
		// Copied every frame so that values written into the save data or Game1Var since the last
		// frame are used when the click is handled.
		upgradesList = upgradeScript.upgradesList;
		objectSelect = varScript.objectSelect;
		objectHover = varScript.objectHover;



		if (Input.GetMouseButtonUp(0))
		{
			if (objectSelect.Count > 0 && objectHover != null)
			{
				// Releasing over the only selected house does nothing; if two are selected and one
				// is the target, the other one still sends rabbits.
				if (objectSelect.Count == 1 && objectSelect[0] == objectHover) {}
				else
				{
					// A time scale at or below 0.1 blocks orders, so nothing moves while time is
					// stopped or nearly stopped.
					if (Time.timeScale <= 0.1f) {}
					else MoveRabbits();
				}
			}
		}

	}



	public void MoveRabbits()
	{
		Vector3 origin = default(Vector3);
		bool timewalk = false;
		int index = 0;
		// Timewalk chance is 0.04 per level plus 0.15, rolled once per order, so level 2 gives
		// 0.23. On success every group spawns at the target house instead of at its own house.
		if (upgradesList[14].equipped)
		{
			if (Random.value < (0.04f * upgradesList[14].level + 0.15f))
			{
				origin = objectHover.transform.position;
				Object.Instantiate(Resources.Load("PartTimewalk"),
					objectHover.transform.position + new Vector3(0, 0, -7), transform.rotation);
				timewalk = true;
				Game1Var.soundTimewalk.audio.Play();
			}
		}



		foreach (GameObject currentGO in objectSelect)
		{
			if (currentGO != objectHover)
			{
				bool deja = false;
				// Deja chance is 0.0175 per level plus 0.05. It is rolled once per source house
				// and only while total population is under 1000; on success each rabbit from that
				// house gets a copy one second later.
				if (upgradesList[12].equipped)
				{
					if (Random.value < (0.0175f * upgradesList[12].level + 0.05f) && Game1Var.totalPop < 1000)
					{
						deja = true;
						StartCoroutine(DejaPop(currentGO.transform.position));
					}

				}
				if (!timewalk) origin = objectSelect[index].transform.position;
				House house = objectSelect[index].GetComponent<House>();
				// Sends a third of the house plus 5 times modControlSize, capped at the
				// population: a house of 30 with size 1 sends 15, while a house of 4 sends all 4.
				int rabbitNum = (int)(house.population / 3 + (5 * Game1Stats.modControlSize));
				if (house.population < rabbitNum) rabbitNum = house.population;
				house.populationFloat -= rabbitNum;
				for (int i=0; i<rabbitNum; i++)
				{
					Transform dspawn = PoolManager.Pools["RabbitPool"].Spawn(Game1Var.prefabRabbit.transform,
						origin + new Vector3((Random.value-0.5f)*3, (Random.value-0.5f)*3, 0), Quaternion.identity);
					// Each rabbit is given the target through SetTarget; a null spawn is skipped
					// but still counted, so the house loses that rabbit anyway.
					if (dspawn != null) dspawn.SendMessage("SetTarget", objectHover);
					if (deja) StartCoroutine(DejaVu(origin, objectHover));
				}
			}
			// index counts every selected house, including a skipped target, so it stays equal
			// to currentGO's index in objectSelect.
			index++;
		}
	}

	public IEnumerator DejaVu(Vector3 origin, GameObject target)
	{
		yield return new WaitForSeconds(1);
		Transform dspawn = PoolManager.Pools["RabbitPool"].Spawn(Game1Var.prefabRabbit.transform,
			origin + new Vector3((Random.value-0.5f)*3, (Random.value-0.5f)*3, 0), Quaternion.identity);
		if (dspawn != null) dspawn.SendMessage("SetTarget", target);
	}

	public IEnumerator DejaPop(Vector3 origin)
	{
		yield return new WaitForSeconds(0);
		Game1Var.soundDejavu.audio.Play();
		Object.Instantiate(Resources.Load("Text Deja"),
			origin + new Vector3(0, 5, -7), transform.rotation);
	}



	public void SetHover()
	{
		Ray location = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Starting at 100 means only houses within squared distance 100 of the hit point, measured
		// in the XY plane, are considered; if the ray hits nothing, distances are measured from
		// the world origin.
		float closest = 100; //distance away from ray
		Vector3 pos = default(Vector3);
		RaycastHit hit;
		if(Physics.Raycast(location, out hit)) pos = hit.point;

		GameObject[] objArray = GameObject.FindGameObjectsWithTag("House");
		GameObject closestHouse = null;
		foreach (GameObject houseObject in objArray)
		{
			float distSqrd = (houseObject.transform.position.x - pos.x) * (houseObject.transform.position.x - pos.x) +
				(houseObject.transform.position.y - pos.y) * (houseObject.transform.position.y - pos.y);


			if (distSqrd < closest)
			{
				closest = distSqrd;
				closestHouse = houseObject;
			}
		}

		// The final cutoff is a squared distance of 20, about 4.5 units; a farther house or no
		// candidate at all clears the hover.
		if (closest > 20) varScript.objectHover = null;
		else varScript.objectHover = closestHouse;
	}


	public void GainGauge(Notification note)
	{
		// The data is converted rather than cast, so numeric payloads of any type work; a gain of
		// 10 with modGaugeRate 4 adds 40.
		float gainAmount = System.Convert.ToSingle(note.data);
		gainAmount *= Game1Stats.modGaugeRate;

		Game1Var.gauge += gainAmount;
	}

	public void GainGold(Notification note)
	{
		int goldAmount = System.Convert.ToInt32(note.data);
		// The product is truncated to an int, so 15 gold at the berserk rate of 2 adds 30.
		goldAmount = (int)(goldAmount * Game1Stats.modGoldRate);

		Game1Var.currGold += goldAmount;
	}



	/// <summary>
	/// Update and MoveRabbits use both of these references, so they must be set before the first
	/// frame.
	/// </summary>
	public void Main()
	{
		upgradeScript = (Game1SaveData)GameObject.Find("Game 1 Save").GetComponent("Game1SaveData");
		upgradesList = upgradeScript.upgradesList;
		varScript = (Game1Var)GameObject.Find("Controller1").GetComponent("Game1Var");
	}
}
