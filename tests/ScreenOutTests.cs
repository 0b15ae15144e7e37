/*
 * In a launch that never loaded hub, Shut Down from the windows98 start menu quits. After hub has
 * been loaded, the same click screens out instead: it mutes the camera's audio, prints nothing for
 * 2.2 s, then loads hub.
 */
using UnityEngine;
using Xunit;

public class ScreenOutTests
{
	[Fact]
	public void AQuitScreensOutToTheRememberedLevelOnceThereIsOne()
	{
		string prefs = Run.NewPrefs();
		string quit = Run.Start(prefs, "windows98", "wait 0.1", "click \"Start Button\"", "click \"Start Menu/Shut Down\"");
		Assert.EndsWith("quit", quit.TrimEnd());

		Run.Start(prefs, "windows98", "wait 0.1", "load hub", "load windows98", "click \"Start Button\"");
		string before = Run.Do("click \"Start Menu/Shut Down\"", "wait 0.15");
		Assert.EndsWith("level windows98\nhub", before.Replace("\r", "").TrimEnd());
		Assert.Equal(2, Run.Get<NoiseEffect>("Camera Screen Out(Clone)").grainSize);
		Assert.Equal(35, Run.Get<Transform>("Camera Screen Out 2/Blind Bot").localScale.x);
		Assert.Equal(0.6f, Run.Get<Fisheye>("Camera Screen Out 2").strengthX);
		Assert.Equal(1, Run.Get<CameraFade>("Camera Screen Out 2").target);
		Assert.Equal(0, Run.Get<AudioSource>("Main Camera").volume);
		Assert.Equal(before, Run.Do("wait 2.2"));
		Assert.StartsWith("level hub", Run.Do("wait 0.2").Substring(before.Length));
	}
}
