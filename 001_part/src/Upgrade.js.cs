/*
 * Serializable upgrade data; Game1SaveData.Start refills the descriptive fields by index and keeps
 * the progress fields.
 */
using System;
using UnityEngine;

[Serializable]
public class Upgrade {
	public int num;
	public string name;
	public Texture icon;
	public string blurb;
	public string blurbLvl;
	public bool active;
	public int slot;
	public bool equipped;
	public int level;
}
