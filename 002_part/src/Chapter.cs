using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A script parsed by ScriptCreator: the raw text of each page and the pages built from it.
/// </summary>
[System.Serializable]
public class Chapter {
	public string[] rawPages;
	public List<Page> pages;
}
