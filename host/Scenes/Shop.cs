/*
 * Builds the shop: six shared text slots, three items with their costs and restock buttons, a
 * confirm button, the tutorial, two carrots and an exit to the menu.
 */
using UnityEngine;
using static Build;

public static partial class Scenes
{
	[Scene("shop")]
	static void Shop()
	{
		if (!Testinit()) return;
		MainCamera().With<Bloom>().With<ScreenOverlay>().With<ShopCamFX>();
		// All six texts start at the same spot, 0 by -3.
		foreach (string name in new[] { "Text Name", "Text Level", "Text Blurb", "Text Gold", "Text Cost", "Text Stock" }) New(name, 0, -3).Text();
		GameObject control = New("Shop Controller").Sound();
		control.With<ShopControl>(s => s.sound = New("Sound", 0, 0, 0, control).Sound());
		for (int i = 1; i <= 3; i++) {
			// n is copied so each setter keeps its own number. Item n stands at x n*3-6, so the
			// items sit at -3, 0 and 3.
			int n = i;
			GameObject item = New("Item " + n, n * 3 - 6, 1).Look().Box().With<ShopBuyButton>(b => b.number = n);
			New("Text Cost " + n, n * 3 - 6, 2).Text();
			// Each restock button is linked to the item of the same number.
			New("Restock Button " + n, n * 3 - 6, -1).Look().Box().Sound().With<Button>().With<ShopRestockButton>(r => { r.num = n; r.button = item; });
		}
		New("Buy Confirm Button", 5, -3).Look().Box().Sound().With<Button>().With<ShopConfirmButton>();
		New("New Stock", 0, 3).Look().Box().With<NewStock>();
		GameObject tut = New("Shop Tutorial").Look().Off();
		New("Tutorial Button", -6, 4).Look().Box().With<Button>().With<ShopTutButton>(t => t.tut = tut);
		New("Carrot Ball", -6, -4).Look().Box().Sound().With<Carrot>(c => c.ball = true);
		New("Carrot", 6, -4).Look().Box().With<Carrot>();
		New("Exit Button", 6, 4).Look().Box().With<ExitButton>(e => { e.level = "menu"; e.menu = true; });
	}
}
