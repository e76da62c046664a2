// Stand-in for the engine's components and services: only the members that the scripts and the
// start use. Sound, pictures and the screen are not there: what they would show is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object { }
	public class Texture : Object { }
	public class AudioClip : Object { }
	public class Material : Object { public Color color = Color.white; }
	public class GUIStyle { }
	public class Animator : Behaviour { }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public void Play() { Console.WriteLine("sound: " + (clip ? clip.name : "none") + " at volume " + volume); }
	}

	/// <summary>Orthographic only; the main camera is the active one tagged MainCamera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Engine.Objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public static class Input
	{
		/// <summary>The pointer in screen pixels, y up.</summary>
		public static Vector3 mousePosition;
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		internal static Vector2? click;

		/// <summary>True for the first button whose rect, through matrix, holds this frame's click
		/// (screen pixels from the top left).</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (click == null) return false;
			Vector2 p = new Vector2((click.Value.x - matrix.position.x) / matrix.scale.x, (click.Value.y - matrix.position.y) / matrix.scale.y);
			if (!position.Contains(p)) return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static int loadedLevel;

		/// <summary>Takes effect at the frame's end.</summary>
		public static void LoadLevel(string name) { Engine.Loading = name; }
		public static void LoadLevel(int index) { Engine.Loading = Engine.Scenes[index].Key; }

		/// <summary>There is no renderer: writes a blank image under that name.</summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
			Console.WriteLine("screenshot: " + filename);
		}
	}

	/// <summary>Kept as KEY=VALUE lines in PlayerPrefs.txt in the working folder.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			if (!File.Exists(FileName)) return new Dictionary<string, string>();
			return File.ReadAllLines(FileName).Where(l => l.Contains('=')).Select(l => l.Split('=', 2)).GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.Last()[1]);
		}

		public static string GetString(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : "";
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum AndroidActivityIndicatorStyle { Small }

	/// <summary>The device's busy indicator: there is no device, so it does nothing.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}
}
