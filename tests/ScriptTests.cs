/*
 * Tests two components on their own: audioPlay, reached through the ClipSound object of a started
 * Play, and UIViewport on a camera built by hand after Engine.Reset.
 */
using UnityEngine;
using Xunit;

public class ScriptTests {
	[Fact]
	public void AudioPlayPlaysTheClipOfThatIndexOnceTheDelayHasPassed() {
		Play play = new Play();
		audioPlay clips = Play.Find("ClipSound").GetComponent<audioPlay>();
		// Clip 12 with a 0.5 second delay prints nothing after 0.4 seconds and plays within 0.6
		// seconds; indexes 13 and -1 play nothing.
		clips.audioClipSound(12, 0.5f);
		Assert.DoesNotContain("plays", play.Do("wait 0.4"));
		Assert.Contains("ClipSound plays once stappleClip", play.Do("wait 0.2"));
		clips.audioClipSound(0, 0);
		Assert.Contains("ClipSound plays once tweezerCotton", play.Do("wait 0.1"));
		clips.audioClipSound(13, 0);
		clips.audioClipSound(-1, 0);
		Assert.DoesNotContain("plays", play.Do("wait 0.1"));
	}

	[Fact]
	public void UIViewportFitsTheCameraBetweenItsCorners() {
		Engine.Reset();
		Screen.width = 1000;
		Screen.height = 500;
		GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
		Camera camera = go.AddComponent<Camera>();
		UIViewport viewport = go.AddComponent<UIViewport>();
		viewport.topLeft = new GameObject("topLeft").transform;
		viewport.topLeft.position = new Vector3(100, 400, 0);
		viewport.bottomRight = new GameObject("bottomRight").transform;
		viewport.bottomRight.position = new Vector3(300, 100, 0);
		viewport.fullSize = 2;
		Engine.Frame();
		// With a 1000 by 500 screen, the corners at (100, 400) and (300, 100) give x 100/1000 =
		// 0.1, y 100/500 = 0.2, width 200/1000 = 0.2 and height 300/500 = 0.6. The orthographic
		// size is fullSize 2 times 0.6 = 1.2.
		Assert.Equal(new Rect(0.1f, 0.2f, 0.2f, 0.6f), camera.rect);
		Assert.Equal(1.2f, camera.orthographicSize, 5);
	}
}
