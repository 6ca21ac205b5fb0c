// The host: plays the engine's part. It sets up each scene's objects as the editor would, and runs
// one frame for each line read from standard input.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

static class Program
{
	static void Main()
	{
		// Invariant culture makes float.Parse accept a dot as the decimal point and makes the
		// printed rects and colours use dots, whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Subscribing before LoadScene matters: the load is only queued here and runs at the start
		// of the first Engine.Frame, which fires sceneLoaded, so the menu gets its objects on the
		// first input line.
		SceneManager.sceneLoaded += Setup;
		SceneManager.LoadScene("menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Each line is one frame of 0.02 s with no click unless it says otherwise, and a size
			// line or any unknown line still runs such a frame. NaN coordinates never land inside
			// a button, since every comparison with NaN is false.
			float seconds = 0.02f, x = float.NaN, y = float.NaN;
			if (word.Length == 3 && word[0] == "size")
			{
				Screen.width = int.Parse(word[1]);
				Screen.height = int.Parse(word[2]);
			}
			else if (word.Length == 2 && word[0] == "frame")
				seconds = float.Parse(word[1]);
			else if (word.Length == 3 && word[0] == "click")
			{
				x = float.Parse(word[1]);
				y = float.Parse(word[2]);
			}
			Engine.Frame(seconds, x, y);
			Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
			// drawn is cleared each frame, so this prints only the controls OnGUI drew in the
			// frame just run.
			foreach (Drawn control in Engine.drawn)
				Console.WriteLine("  " + control);
		}
	}

	static void Setup(Scene scene)
	{
		// A scene load clears every object, so the FPS counter is made again in each scene.
		new GameObject("FPS").AddComponent<FPS>();
		switch (scene.name)
		{
			case "menu":
				select menu = new GameObject("select").AddComponent<select>();
				menu.backtexture = new Texture2D { name = "picture menu" };
				menu.test1 = new Texture2D { name = "picture level 1" };
				menu.test2 = new Texture2D { name = "picture level 2" };
				menu.test3 = new Texture2D { name = "picture level 3" };
				menu.test4 = new Texture2D { name = "picture level 4" };
				menu.heightc = 6;
				menu.level1 = "menu";
				menu.level2 = "loading1";
				menu.level3 = "loading2";
				menu.level4 = "loading3";
				menu.level5 = "loading4";
				new GameObject("reclammavk").AddComponent<reclammavk>().text = "VK";
				break;
			case "loading1":
				new GameObject("loader").AddComponent<level1asin>();
				break;
			case "loading2":
				new GameObject("loader").AddComponent<level2asin>();
				break;
			case "loading3":
				new GameObject("loader").AddComponent<level3asin>();
				break;
			case "loading4":
				new GameObject("loader").AddComponent<level4asin>();
				break;
			// Any other scene name, such as one a loader opens, gets a camera carrying both image
			// effects and a SceneOptions wired to it and to a particle object.
			default:
				GameObject camera = new GameObject("Main Camera");
				camera.AddComponent<ColorCorrectionCurves>();
				camera.AddComponent<VignetteAndChromaticAberration>();
				SceneOptions options = new GameObject("SceneOptions").AddComponent<SceneOptions>();
				options.Camera1 = camera;
				options.patSys = new GameObject("Particle System");
				break;
		}
	}
}
