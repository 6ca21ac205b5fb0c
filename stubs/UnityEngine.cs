// Stand-in for the Unity engine, which cannot run here: only the members that the scripts in src/
// call, plus Engine.Frame and the list of what OnGUI drew, for the host and the tests. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public bool enabled = true;
		internal bool started;
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	/// <summary>A control that OnGUI drew; style is set for a label only.</summary>
	public class Drawn
	{
		public string kind, text;
		public Rect rect;
		public GUIStyle style;

		public override string ToString() => kind + " " + rect + " " + text + (style == null ? "" : " " + style.normal.textColor + " size " + style.fontSize);
	}

	/// <summary>The engine's loop: a frame runs the pending scene load, ready coroutines, new Starts, Update, then OnGUI.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		public static readonly List<Drawn> drawn = new List<Drawn>();
		static float clickX, clickY;

		/// <summary>Runs one frame of deltaTime seconds, with a click at (clickX, clickY) from the top-left, if given.</summary>
		public static void Frame(float deltaTime, float clickX = float.NaN, float clickY = float.NaN)
		{
			Time.deltaTime = deltaTime;
			SceneManager.Load();
			foreach (IEnumerator coroutine in coroutines.ToList())
				if (!(coroutine.Current is AsyncOperation operation) || operation.isDone)
				{
					coroutines.Remove(coroutine);
					Step(coroutine);
				}
			List<MonoBehaviour> all = objects.SelectMany(o => o.components).ToList();
			foreach (MonoBehaviour component in all.Where(c => !c.started))
			{
				component.started = true;
				if (Call(component, "Start") is IEnumerator coroutine)
					Step(coroutine);
			}
			foreach (MonoBehaviour component in all)
				Call(component, "Update");
			drawn.Clear();
			Engine.clickX = clickX;
			Engine.clickY = clickY;
			foreach (MonoBehaviour component in all)
				Call(component, "OnGUI");
		}

		static void Step(IEnumerator coroutine)
		{
			if (coroutine.MoveNext())
				coroutines.Add(coroutine);
		}

		static object Call(MonoBehaviour component, string method) =>
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);

		/// <summary>Writes the control down; a button holding the click takes it and returns true.</summary>
		internal static bool Draw(string kind, Rect rect, string text, GUIStyle style = null)
		{
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, style = style });
			if (kind != "Button" || !(clickX >= rect.x && clickX < rect.x + rect.width && clickY >= rect.y && clickY < rect.y + rect.height))
				return false;
			clickX = float.NaN;
			return true;
		}
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) => Engine.Draw("Button", position, text);

		public static bool Button(Rect position, Texture2D image) => Engine.Draw("Button", position, image?.name);

		public static void Box(Rect position, string text)
		{
			Engine.Draw("Box", position, text);
		}
	}

	public static class GUILayout
	{
		public static void Label(string text, GUIStyle style)
		{
			Engine.Draw("Label", new Rect(), text, style);
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public struct Color
	{
		public float r, g, b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color red => new Color(1, 0, 0);
		public static Color yellow => new Color(1, 1, 0);
		public static Color green => new Color(0, 1, 0);

		public override string ToString() => $"RGB({r}, {g}, {b})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Screen
	{
		public static int width = 1000, height = 800;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	/// <summary>A blank placeholder for missing art: only its name.</summary>
	public class Texture2D
	{
		public string name;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AsyncOperation
	{
		internal string scene;
		public bool isDone { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>A load takes place at the start of the next frame.</summary>
	public static class SceneManager
	{
		static AsyncOperation loading;
		static Scene active;
		public static event Action<Scene> sceneLoaded;

		internal static void Load()
		{
			if (loading == null)
				return;
			AsyncOperation loaded = loading;
			loading = null;
			Engine.objects.Clear();
			active.name = loaded.scene;
			sceneLoaded?.Invoke(active);
			loaded.isDone = true;
		}

		public static Scene GetActiveScene() => active;

		public static void LoadScene(string sceneName)
		{
			LoadSceneAsync(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) => loading = new AsyncOperation { scene = sceneName };
	}
}
