using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Choosing upgrades: the 18 select buttons in two tab groups (6 actives shown, 12 passives), the display of the
	/// equipped slots (1 active, 3 passive) that a select button on a full slot clicks to free it, the text, the movie
	/// and the passive previews of the hovered upgrade.
	/// </summary>
	[Scene("equip")]
	static void Equip()
	{
		if (!Testinit()) return;
		MainCamera();
		New("Click").Sound();
		New("Hover").Sound();
		New("Select").Sound();
		New("Background", 0, 0, 5).Look();

		GameObject display = New("Equip Display");
		GameObject[] slots = new GameObject[4];
		// The active slot updates last, so its upgrade is the one that fills the text on the first frame.
		for (int i = 3; i >= 0; i--) {
			int n = i;
			slots[i] = New(i == 0 ? "Display Active" : "Display Passive " + i, -6, 3 - i * 1.5f, 0, display).Box().Look()
				.With<EquipDisplayButton>(b => { b.number = n; b.unlocked = true; });
		}
		display.With<EquipDisplay>(d => { d.activeButtons = new[] { slots[0] }; d.passiveButtons = new[] { slots[1], slots[2], slots[3] }; });

		New("Text Name", -3, -2).Text();
		New("Text Blurb", -3, -3).Text();
		New("Text Level", -3, -4).Text();
		New("Display Icon", -5, -2).Look();
		New("Equip Movies", -2, 2).Look().With<EquipMovies>(m => {
			for (int i = 0; i < 6; i++) m.movTextures[i] = new MovieTexture { name = "Equip Movie " + i };
		});

		GameObject select = New("Equip Select");
		GameObject actives = New("Actives");
		GameObject passives = New("Passives").Off();
		New("Tab Passives", 5, 4.5f, 0, actives).Box().Look().With<EquipPassivesActives>(t => { t.other = passives; t.tex = new Texture2D { name = "Background Passives" }; });
		New("Tab Actives", 2, 4.5f, 0, passives).Box().Look().With<EquipPassivesActives>(t => { t.other = actives; t.tex = new Texture2D { name = "Background Actives" }; t.passive = true; });
		select.With<EquipSelect>(s => {
			for (int i = 0; i < 18; i++) {
				int n = i, k = i < 6 ? i : i - 6;
				s.buttons[i] = New("Select " + i, 1 + k % 4 * 1.5f, 3 - k / 4 * 1.5f, 0, i < 6 ? actives : passives).Box()
					.With<EquipSelectButton>(b => { b.number = n; b.target = slots[n < 6 ? 0 : 1]; });
			}
			for (int i = 0; i < 6; i++) s.activePreviews[i] = New("Active Preview " + i, -2, 2, 1, select);
			for (int i = 0; i < 12; i++) s.passivePreviews[i] = New("Passive Preview " + i, -2, 2, 1, select).Look().Off();
		});

		New("Exit", -6, -4.5f).Box().Text("MENU").With<ExitButton>(e => { e.level = "menu"; e.menu = true; });
	}
}
