/*
 * Serializable data record of one store entry, kept in Game1SaveData.itemList; it has no
 * behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class StoreItem {
	public int num;
	public int upgrade;
	public int level;
	public bool bought;
	public int cost;
}
