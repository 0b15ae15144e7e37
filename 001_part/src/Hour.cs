using UnityEngine;

public class Hour : MonoBehaviour
{
	//===Script Reference===//
	public Game1SaveData upgradeScript;
	//===Script Reference===//
	
	//===Equipped Upgrades===//
	public Upgrade[] upgradesList = new Upgrade[19];
	
	public ParticleSystemRenderer pr;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// With upgrade 11, length shrinks as population grows: 1.5 at 0, 0.6 at 100, and 0 from
		// 167 up.
		if (upgradesList[11].equipped && Game1Var.totalPop < 200) pr.lengthScale = Mathf.Max(0, -0.009f * Game1Var.totalPop + 1.5f);
		else pr.lengthScale = 0;
	}
	
	public virtual void Main()
	{
		upgradeScript = GameObject.Find("Game 1 Save").GetComponent("Game1SaveData") as Game1SaveData;
		upgradesList = upgradeScript.upgradesList;
		
		pr = renderer as ParticleSystemRenderer;
	}
}
