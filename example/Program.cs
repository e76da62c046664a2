/*
 * Runs the game from text: an optional first argument such as 1024x768 sets the screen size, then
 * each line of standard input is one command that advances the engine by one or more frames.
 * Command looks up the named active object and turns tap, drag and click into the press and click
 * arguments of Engine.Frame. Wait runs plain frames, and show prints state through Show. A line
 * whose number will not parse, or that lacks a needed word, is reported and the loop goes on.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: does the host's part, building the scenes and feeding them a player's input, one
/// command a line on standard input, until it ends.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			string[] size = args[0].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Scenes.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			try { Command(line); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("cannot read: " + line); }
		}
	}

	/// <summary>load SCENE, tap NAME, drag NAME X Y [FRAMES], click X Y, wait SECONDS, show [NAME].</summary>
	public static void Command(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		// Show without a name does not stop here; it lists every active object instead.
		if ((word[0] == "tap" || word[0] == "drag" || word[0] == "show") && word.Length > 1 && !target)
		{
			Console.WriteLine("no active object " + word[1]);
			return;
		}
		switch (word[0])
		{
			case "load":
				Application.LoadLevel(word[1]);
				// LoadLevel only records the name; this frame performs the load at its end and
				// then runs Start on the new objects.
				Engine.Frame();
				break;
			case "tap":
				Engine.Frame(target);
				break;
			case "drag":
				Input.mousePosition = new Vector3(float.Parse(word[2]), float.Parse(word[3]), 0);
				int frames = word.Length > 4 ? int.Parse(word[4]) : 1;
				// Only the first frame sends OnMouseDown, while every frame sends OnMouseDrag.
				for (int i = 0; i < frames; i++) Engine.Frame(i == 0 ? target : null, target);
				break;
			case "click":
				Engine.Frame(null, null, new Vector2(float.Parse(word[1]), float.Parse(word[2])));
				break;
			case "wait":
				// The frame count is rounded: wait 0.75 gives 37.5, which Math.Round takes to the
				// even 38 frames, and wait 0.01 gives 0.5, which rounds to no frame at all.
				for (int i = 0; i < Math.Round(float.Parse(word[1]) / Engine.FrameTime); i++) Engine.Frame();
				break;
			case "show":
				if (target) Show(target);
				else foreach (GameObject o in Engine.Objects.ToArray()) if (o.activeInHierarchy) Show(o);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// <summary>Name, local position, rotation, scale, sprite, alpha and the enabled components.</summary>
	static void Show(GameObject o)
	{
		Transform t = o.transform;
		string line = o.name + " at " + t.localPosition + " rotation " + t.eulerAngles.z + " scale " + t.localScale;
		SpriteRenderer r = o.GetComponent<SpriteRenderer>();
		if (r) line += " sprite " + (r.sprite ? r.sprite.name : "none") + " alpha " + r.color.a.ToString("0.##");
		foreach (Component c in o.Components)
		{
			Behaviour b = c as Behaviour;
			if (c is Transform || c is SpriteRenderer || (b && !b.enabled)) continue;
			line += ", " + c.GetType().Name;
			if (c is GUIText) line += " \"" + ((GUIText)c).text + "\" size " + ((GUIText)c).fontSize;
			if (c is AudioSource) line += " volume " + ((AudioSource)c).volume;
			if (c is Camera) line += " size " + ((Camera)c).orthographicSize;
		}
		Console.WriteLine(line);
	}
}
