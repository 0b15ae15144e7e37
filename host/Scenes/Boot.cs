using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Scene names by build index. The friend popup lives until shop (12); from 15 on, all but tutorial count as a
	/// visit to the internet cafe route.
	/// </summary>
	static readonly string[] Order = {
		"Init", "Splash", "menuMeta", "menu", "title select", "game", "gameOver", "equip",
		"secret1", "secret2", "secret3", "secret4", "shop", "secretBook", "finalScene",
		"tutorial", "InternetCafe1", "hub", "classroom", "nursery", "playhouse", "panoShed", "panoCity",
		"InternetCafe3", "InternetCafe3b", "InternetCafe4", "Transition 1", "Transition 2",
		"VN1", "VN2", "VN3", "VN4", "VN5", "windows98", "decals",
	};

	[Scene("Init")]
	static void Init()
	{
		New("Global Game Control").With<GlobalGameControl>();
		New("Game 1 Save").With<Game1SaveData>();
	}

	/// <summary>
	/// The popup text of Game 1, the results and the shop.
	/// </summary>
	[Prefab("Text Popup")]
	static GameObject TextPopup() { return New("Text Popup").Text(); }

	[Art]
	static void UpgradeArt()
	{
		Art<Texture2D>(Numbered("Icon", 0, 18));
		Art<Texture2D>("Cursor Rabbit", "Cursor House");
	}
}
