/*
 * Tints a tile under the mouse and, on click, loads the shop or equip scene, or pages the
 * background through two textures before loading the game.
 */
using UnityEngine;

//The script for the buttons that are under the tiles on the tutorial screen (All of The Bat)
public class TutButton : MonoBehaviour {

	public bool shop;
	public bool equip;
	public int count;
	public GameObject back;
	public Texture2D page2;
	public Texture2D page3;

	public void Start () 
	{

	}

	public void Update () 
	{

	}

	public void OnMouseEnter()
	{
		renderer.material.color = new Color(1, 0.4f, 0, 0.4f);
	}

	public void OnMouseDown()
	{
		renderer.material.color = new Color(1, 0, 0, 0.5f);
	}

	public void OnMouseExit()
	{
		renderer.material.color = new Color(1, 0, 0, 0.2f);
	}

	public void OnMouseUpAsButton()
	{
		if(shop)
		{
			Application.LoadLevel("shop");
		}
		else if(equip)
		{
			Application.LoadLevel("equip");
		}
		else
		{
			if(count == 0)
			{
				back.renderer.material.mainTexture = page2;
			}
			if(count == 1)
			{
				back.renderer.material.mainTexture = page3;
			}
			if(count == 2)
			{
				Application.LoadLevel("game");
			}
		}
		// count rises on every click, shop and equip ones included; the third plain click (count
		// 2) loads the game.
		count++;
	}

	public void Main()
	{
		count = 0;
		back = GameObject.Find("Background");
	}
}
