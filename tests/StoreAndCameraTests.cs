/*
 * The process tests check that each store button prints one OpenURL for its store address, and
 * that the camera shakes when a swipe run ends and then comes back to rest. InProcessTests drive
 * Kamera and SkorEkrani in this process through Engine.Frame and Engine.Click instead.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreAndCameraTests
{
	[Fact]
	public void TheStoreButtonsOpenTheirStorePages()
	{
		// Three object touches and one GUI click must print exactly four OpenURL lines, in order,
		// with the onClickPlayStore address twice and nothing else.
		string[] output = Game.Run("wait 1\ntouch gpButton(Clone)\ntouch appButton(Clone)\ntouch amButton(Clone)\nclick gpButton\n");

		Assert.Equal(new[] { onClickPlayStore.STORE_ADDRESS, onClickAppStore.STORE_ADDRESS, onClickAmazon.STORE_ADDRESS, onClickPlayStore.STORE_ADDRESS }.Select(u => "OpenURL " + u), output);
	}

	[Fact]
	public void TheCameraShakesWhenARunEndsAndThenStandsWhereItWas()
	{
		using Game game = new Game();
		game.ToPrompt("Play");
		game.Do("right");
		Thing camera = game.Screen().Thing("Main Camera");
		// After "right" the player never jumps. The loop waits frame by frame, up to 600 frames,
		// for the end-of-run shake to move the camera off its rest position.
		for (int frame = 0; frame < 600 && camera.X == 0 && camera.Y == 0; frame++)
		{
			game.Do("wait 0.0167");
			camera = game.Screen().Thing("Main Camera");
		}
		// The offset from (0, 0, -10) must be above zero and at most 0.7.
		Assert.True(Math.Sqrt(camera.X * camera.X + camera.Y * camera.Y + (camera.Z + 10) * (camera.Z + 10)) is > 0 and <= 0.7);

		game.Do("wait 0.4");
		camera = game.Screen().Thing("Main Camera");
		// 0.4 s later the camera stands exactly at rest again.
		Assert.Equal((0, 0, -10), (camera.X, camera.Y, camera.Z));
	}
}

// These run the scripts in this process on objects of their own, which they destroy at the end.
public class InProcessTests
{
	[Fact]
	public void KameraDrawsItsPlayButtonFromXMinus6AndEasesTheCameraToTheMiddle()
	{
		GameObject cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
		cameraObject.transform.position = new Vector3(-8f, 0f, -10f);
		Kamera kamera = cameraObject.AddComponent<Kamera>();
		kamera.mainCam = cameraObject.AddComponent<Camera>();
		kamera.skin = new GUISkin();
		Engine.Frame();
		// From x -8 a single frame leaves the camera at 0, and no Play button is drawn.
		Assert.Equal(0f, cameraObject.transform.position.x);
		Assert.DoesNotContain(Engine.LastFrame, d => d.style == "Play");

		cameraObject.transform.position = new Vector3(-6f, 0f, -10f);
		Engine.Frame();
		Drawn play = Engine.LastFrame.Single(d => d.style == "Play");
		// A click just inside the button's rect eases the camera: after 30 frames it is between
		// -5.9 and -0.1, and after 61 it is at 0.
		Engine.Click(new Vector2(play.rect.x + 1f, play.rect.y + 1f));
		for (int frame = 0; frame < 30; frame++) Engine.Frame();
		Assert.InRange(cameraObject.transform.position.x, -5.9f, -0.1f);
		for (int frame = 0; frame < 31; frame++) Engine.Frame();
		Assert.Equal(0f, cameraObject.transform.position.x);

		UnityEngine.Object.Destroy(cameraObject);
		Engine.Frame();
	}

	[Fact]
	public void HighScoresOf30And60SetTheCharacterFlags()
	{
		string prefs = Path.GetTempFileName();
		// The variable points this process's PlayerPrefs at the temp file that SkorEkrani reads.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		File.WriteAllLines(prefs, new[] { "Highscore=30" });
		GameObject skorEkrani = new GameObject("SkorEkrani");
		skorEkrani.AddComponent<SkorEkrani>().skin = new GUISkin();
		Engine.Frame();
		// A best of 30 sets only char1Bool. After the file is rewritten with 60, two frames set
		// char2Bool.
		Assert.True(SkorEkrani.char1Bool);
		Assert.False(SkorEkrani.char2Bool);

		File.WriteAllLines(prefs, new[] { "Highscore=60" });
		Engine.Frame();
		Engine.Frame();
		Assert.True(SkorEkrani.char2Bool);

		UnityEngine.Object.Destroy(skorEkrani);
		Engine.Frame();
		File.Delete(prefs);
	}
}
