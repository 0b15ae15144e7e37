/*
 * Plays the hub and the playhouse. In the hub it checks the gaze prompt, the door hinge and the
 * note that takes over the player's input. In the playhouse it checks the escape pause that
 * freezes the enemy, then the enemy's kill overlay and the level reload.
 */
using UnityEngine;
using Xunit;

public class FirstPersonTests
{
	[Fact]
	public void GazeAndClickWorkDoorsAndNotesEscapePausesAndTheEnemyKills()
	{
		string prefs = Run.NewPrefs();
		Run.Start(prefs, "hub", "wait 0.1");
		TextMesh prompt = Run.Get<TextMesh>("Text Interact");
		Assert.Equal("Open Door", prompt.text);
		Run.Do("click Door", "wait 2");
		// Two seconds after the click the hinge has swung to between 109 and 110 degrees.
		Assert.InRange(Run.Get<Transform>("Door Hinge").eulerAngles.y, 109, 110);
		Run.Do("move Player -0.6 1 0", "wait 0.1");
		Assert.Equal("Close Door", prompt.text);
		Run.Do("move Player 0 1 -5", "wait 0.1");
		Assert.Equal("", prompt.text);

		// The note opens on a click and closes on the click after its release, not at once
		vp_FPCamera look = Run.Get<vp_FPCamera>("Player/Camera");
		vp_FPInput input = Run.Get<vp_FPInput>("Player");
		Run.Do("move Player -10 1 0", "wait 0.1", "click Note", "wait 0.5");
		Assert.True(Run.Get<Examine>("Note").reading);
		// While the note is read, the listener volume is 0.5, look sensitivity is zero and
		// movement input is off; closing restores sensitivity 3.5 and input.
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(Vector2.zero, look.MouseSensitivity);
		Assert.False(input.enabled);
		Run.Do("click Note", "wait 0.5");
		Assert.False(Run.Get<Examine>("Note").reading);
		Assert.Equal(new Vector2(3.5f, 3.5f), look.MouseSensitivity);
		Assert.True(input.enabled);

		Run.Start(prefs, "playhouse", "wait 1", "key escape");
		Transform enemy = Run.Get<Transform>("Enemy");
		float x = enemy.position.x;
		Run.Do("wait 1");
		Assert.True(Game2Pause.paused);
		Assert.False(Run.Get<vp_FPInput>("Player").enabled);
		Assert.Equal(x, enemy.position.x);
		Run.Do("key escape", "wait 1");
		Assert.False(Game2Pause.paused);
		Assert.True(Run.Get<vp_FPInput>("Player").enabled);
		Assert.NotEqual(x, enemy.position.x);

		Run.Do("move Player " + enemy.position.x + " 1 0", "wait 0.1");
		Assert.NotNull(Run.Get<ScreenOverlay>("Player/Camera").texture);
		Assert.Equal(3.5f, Run.Get<ScreenOverlay>("Player/Camera").intensity);
		// The level reloads 1.5 s after the kill
		Assert.Equal(2, Run.Do("wait 1.3").Split("level playhouse").Length);
		Assert.Equal(3, Run.Do("wait 0.3").Split("level playhouse").Length);
	}
}
