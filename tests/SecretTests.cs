/*
 * Walks from secret1 through its rooms into secretBook and on to InternetCafe3b. Along the way it
 * checks the lights, music volume, room screen, trigger, book pages and glitch ending. Look and
 * Sound fetch the material and audio source at a path.
 */
using UnityEngine;
using Xunit;

public class SecretTests
{
	static Material Look(string path) { return Run.Get<MeshRenderer>(path).material; }
	static AudioSource Sound(string path) { return Run.Get<AudioSource>(path); }

	[Fact]
	public void RoomsLightAndLeadToTheBookWhoseLastPageScreensOut()
	{
		// Left from the first room leads back to menu, and Room Music does not outlive the room.
		Assert.Contains("level menu", Run.Start(Run.NewPrefs(), "secret1", "click Left", "wait 1.1"));
		Assert.Null(Engine.FindAny("Room Music"));

		Run.Start(Run.NewPrefs(), "secret1", "point Left", "wait 0.5");
		Assert.True(Look("Left/Light 2").color.a > 0.3f);
		Assert.Equal(1, Sound("Room Music").volume);
		Run.Do("point Right", "wait 0.5");
		Assert.True(Look("Left/Light 2").color.a < 0.05f);
		Assert.True(Engine.FindAny("Right/Door").activeSelf);

		// Each room to the right lowers Room Music by 0.25: from 1 to 0.75, then 0.5, and later
		// 0.25.
		Run.Do("click Right", "wait 1.1");
		Assert.Equal(0.75f, Sound("Room Music").volume);
		Run.Do("click Right", "wait 1.1");
		Assert.Equal(0.5f, Sound("Room Music").volume);
		Assert.Equal("Black", Look("Screen").mainTexture.name);
		// The screen starts Black, shows a "Scene" texture 1 s later, and is Black again 1.4 s
		// after that.
		Run.Do("wait 1");
		Assert.StartsWith("Scene", Look("Screen").mainTexture.name);
		Assert.Equal(0.1f, Sound("Screen").volume);
		Run.Do("wait 1.4");
		Assert.Equal("Black", Look("Screen").mainTexture.name);

		Run.Do("click Right", "wait 1.1", "point Left", "wait 0.1", "point Book", "point Trigger", "wait 0.1");
		Assert.Equal(0.25f, Sound("Room Music").volume);
		Assert.False(Engine.FindAny("Trigger/Lighted").activeSelf);
		// Pointing at Book between Left and Trigger left the trigger dark. Pointing Left and then
		// Trigger lights it, but only after a further 0.02 s.
		Run.Do("point Left", "wait 0.1", "point Trigger");
		Assert.False(Engine.FindAny("Trigger/Lighted").activeSelf);
		Run.Do("wait 0.02");
		Assert.True(Engine.FindAny("Trigger/Lighted").activeSelf);

		Assert.Contains("level secretBook", Run.Do("click Book", "wait 1.1", "click Back"));
		Assert.Null(Engine.FindAny("Room Music"));
		Assert.True(Run.Get<BookButtons>("Back").disabled);
		Assert.Equal(0, BookPages.count);
		// The flip shows Page 1 at 0.45 s and Page 2 by 0.55 s.
		Run.Do("click Next", "wait 0.45");
		Assert.Equal("Page 1", Look("Book").mainTexture.name);
		Run.Do("wait 0.1");
		Assert.Equal("Page 2", Look("Book").mainTexture.name);
		Assert.True(Sound("Page Sound").isPlaying);

		// Six more clicks reach the end: Next turns to End Sprite, Glitch shows, and while "down
		// 1" holds, the focal length stays at 0.
		Run.Do("click Next", "click Next", "click Next", "click Next", "click Next", "click Next", "point Back", "down 1");
		Assert.Equal("End Sprite", Look("Next").mainTexture.name);
		Assert.True(Engine.FindAny("Glitch").activeSelf);
		Vector3 light = Engine.FindAny("Book Light").transform.position;
		Assert.True(light.x < -2.5f && light.y < -2 && light.z == -1.5f);
		Assert.Equal(0, Run.Get<DepthOfFieldScatter>("Main Camera").focalLength);
		Run.Do("up 1", "wait 8");
		Assert.Equal(3.31f, Run.Get<DepthOfFieldScatter>("Main Camera").focalLength);
		Assert.True(Sound("Main Camera").pitch < 1);
		Assert.True(Sound("Whine").volume > 0.2f);
		// The load of InternetCafe3b comes between 21.5 and 24.1 s after the release, and Glitch
		// Out shows before it.
		Assert.DoesNotContain("InternetCafe3b", Run.Do("wait 13.5"));
		Assert.True(Engine.FindAny("Glitch Out").activeSelf);
		Assert.Contains("level InternetCafe3b", Run.Do("wait 2.6"));
	}
}
