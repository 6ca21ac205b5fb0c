/*
 * Drives the scripts through Engine.Frame, clicking at screen points and checking the controls
 * OnGUI drew, their rects and styles, the active scene, and the enabled or active flags of the
 * parts the scripts switch. Each test builds its own objects by hand in place of the host's scene
 * setup. It also sets Screen's static size itself, because that size carries over from earlier
 * tests. A click is taken in the frame it is given, but a scene load or a control's new label
 * shows only in a later frame, so many checks follow an extra empty frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using Xunit;

// One class, so the tests run one at a time: the engine's state is static.
public class JobTests
{
	// Loads an empty scene, so that only the objects a test makes are there.
	public JobTests()
	{
		// LoadScene only queues the load. The frame applies it, clearing every object left by the
		// previous test.
		SceneManager.LoadScene("test");
		Engine.Frame(0.02f);
	}

	static string[] Texts() => Engine.drawn.Select(control => control.text).ToArray();

	/// <summary>
	/// Single makes the test fail if the text was drawn zero times or more than once.
	/// </summary>
	static Drawn Control(string text) => Engine.drawn.Single(control => control.text == text);

	[Fact]
	public void SelectSizesItsButtonsToTheScreenAndLoadsTheClickedLevel()
	{
		select menu = new GameObject("select").AddComponent<select>();
		menu.test2 = new Texture2D { name = "level 2" };
		menu.level3 = "loading2";
		Screen.width = 1000;
		Screen.height = 800;
		// (500, 450) lies inside the asserted rect, which spans x 175 to 825 and y 400 to 800. The
		// level 2 button takes the click, but the scene stays test until the next frame runs the
		// queued load.
		Engine.Frame(0.02f, 500, 450);
		Assert.Equal("level 2", Engine.drawn[2].text);
		Assert.Equal(new Rect(175, 400, 650, 400), Engine.drawn[2].rect);
		Assert.Equal("test", SceneManager.GetActiveScene().name);
		Engine.Frame(0.02f);
		Assert.Equal("loading2", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void LoaderLogsOnceItsSceneHasLoaded()
	{
		// The first frame starts the loader, and its scene load only runs at the start of the
		// second frame, so nothing is logged until then.
		new GameObject("loader").AddComponent<level4asin>();
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Engine.Frame(0.02f);
		Assert.Equal("test", SceneManager.GetActiveScene().name);
		Assert.Equal("", log.ToString());
		Engine.Frame(0.02f);
		Assert.Equal("zlatoust", SceneManager.GetActiveScene().name);
		Assert.Equal("Loading complete" + Environment.NewLine, log.ToString());
	}

	[Fact]
	public void SettingsPanelTogglesEachPartAndCloses()
	{
		GameObject camera = new GameObject("camera");
		ColorCorrectionCurves curves = camera.AddComponent<ColorCorrectionCurves>();
		VignetteAndChromaticAberration vignette = camera.AddComponent<VignetteAndChromaticAberration>();
		SceneOptions options = new GameObject("options").AddComponent<SceneOptions>();
		options.Camera1 = camera;
		options.patSys = new GameObject("particles");
		Screen.width = 900;
		Screen.height = 1000;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { "Settings" }, Texts());
		// The click at (10, 990) opens the panel, and its controls are listed after the following
		// empty frame.
		Engine.Frame(0.02f, 10, 990);
		Engine.Frame(0.02f);
		Assert.Equal(new[] { "Settings", "close the configuration", "color correction OFF", "Particle_System_OFF", "VignetteAndAberration_OFF" }, Texts());
		Assert.Equal("Box", Engine.drawn[0].kind);

		// Clicks at y 10, 210 and 410 hit the colour correction, particle and vignette toggles. A
		// second click on the same point switches that part back.
		Engine.Frame(0.02f, 10, 10);
		Assert.False(curves.enabled);
		Engine.Frame(0.02f, 10, 10);
		Assert.True(curves.enabled);
		Engine.Frame(0.02f, 10, 210);
		Engine.Frame(0.02f);
		Assert.False(options.patSys.activeSelf);
		Assert.Contains("Particle_System_ON", Texts());
		Engine.Frame(0.02f, 10, 210);
		Assert.True(options.patSys.activeSelf);
		Engine.Frame(0.02f, 10, 410);
		Engine.Frame(0.02f);
		Assert.False(vignette.enabled);
		Assert.Contains("VignetteAndAberration_ON", Texts());
		Engine.Frame(0.02f, 10, 410);
		Assert.True(vignette.enabled);

		// The same point now closes the panel, leaving only the Settings control drawn.
		Engine.Frame(0.02f, 10, 990);
		Engine.Frame(0.02f);
		Assert.Equal(new[] { "Settings" }, Texts());
	}

	// 1/60 s is given to seven digits: 120 float steps of 1/60f fall a hair short of two seconds.
	[Theory]
	[InlineData(0.0166667f, 120, "FPS = 60", 0, 1, 0)]
	[InlineData(0.1f, 20, "FPS = 10", 1, 1, 0)]
	[InlineData(0.125f, 16, "FPS = 8", 1, 0, 0)]
	public void FpsCountsFramesOverTwoSecondsAndColoursTheCount(float seconds, int frames, string text, float r, float g, float b)
	{
		new GameObject("FPS").AddComponent<FPS>();
		Screen.height = 1080;
		// frames × seconds makes two seconds in each case (20 × 0.1, 16 × 0.125). The expected
		// colours are green at 60, yellow at 10 and red at 8.
		for (int i = 0; i < frames; i++)
			Engine.Frame(seconds);
		Drawn label = Control(text);
		Assert.Equal(new Color(r, g, b), label.style.normal.textColor);
		Assert.Equal(54, label.style.fontSize);
	}

	[Fact]
	public void AdButtonSitsInTheBottomRightCorner()
	{
		new GameObject("ad").AddComponent<reclammavk>().text = "VK";
		Screen.width = 1000;
		Screen.height = 800;
		Engine.Frame(0.02f);
		// 910 + 90 = 1000 and 710 + 90 = 800, so the button touches the right and bottom edges of
		// the 1000 × 800 screen.
		Assert.Equal(new Rect(910, 710, 90, 90), Control("VK").rect);
	}
}
