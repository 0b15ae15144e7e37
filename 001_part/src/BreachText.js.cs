using System;
using UnityEngine;

[Serializable]
public class BreachText : MonoBehaviour {
	public GameObject other;
	public void Start () {
		((TextMesh)other.GetComponent (typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Game1SaveData.nextDistance.ToString (), "m");
	}

	public void Update () {
	}

	public void Main () {
	}
}
