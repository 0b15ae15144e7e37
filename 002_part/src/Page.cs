using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One page of a chapter: its picture, its music and its lines of text.
/// </summary>
[System.Serializable]
public class Page {
	public Texture2D cg;
	public AudioClip bgm;
	public List<string> lines;
}
