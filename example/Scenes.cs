/*
 * Builds the game's four scenes in code, one method each, and registers them as StartScene,
 * Select_Car, Wash and Garage, so their places in that list are the level indices. Make creates a
 * named object with an optional placeholder sprite, parent and active flag. Button adds a collider
 * so mouse messages can reach it, and Audio adds a source with a named clip. Each scene then wires
 * the game's behaviours to their objects through public fields, and the names chosen here are the
 * ones that commands and tests look up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part of the scenes: each is built from the game's own classes with the inspector
/// values that the code gives. Sprites and clips are blank placeholders with names.
/// </summary>
public static class Scenes
{
	/// <summary>Registers the scenes in build order and loads StartScene.</summary>
	public static void Start()
	{
		// Boot loads StartScene within the call, and the frame after it sends Start to what was
		// built, so objects are set up before the first command.
		Engine.Boot(Scene("StartScene", StartScene), Scene("Select_Car", SelectCar), Scene("Wash", Wash), Scene("Garage", Garage));
		Engine.Frame();
	}

	static KeyValuePair<string, Action> Scene(string name, Action build) { return new KeyValuePair<string, Action>(name, build); }

	static GameObject Make(string name, float x = 0, float y = 0, string sprite = null, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.localPosition = new Vector3(x, y, 0);
		// Parenting after the position is set keeps x and y as offsets from the parent, because
		// this transform leaves localPosition alone when parented.
		o.transform.parent = parent ? parent.transform : null;
		if (sprite != null) o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
		// GameObject.Find skips an inactive object, so a command that names one reports no active
		// object until something activates it.
		o.SetActive(active);
		return o;
	}

	static GameObject Button(string name, float x, float y, string sprite)
	{
		GameObject o = Make(name, x, y, sprite);
		// The engine sends OnMouseDown and OnMouseDrag only to objects with an enabled Collider2D,
		// so this collider is what makes the button tappable.
		o.AddComponent<BoxCollider2D>();
		return o;
	}

	static void Audio(GameObject o, string clip)
	{
		o.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
	}

	static Transform MainCamera()
	{
		GameObject o = Make("MainCamera", 0, 0);
		o.transform.localPosition = new Vector3(0, 0, -10);
		o.tag = "MainCamera";
		o.AddComponent<Camera>();
		return o.transform;
	}

	static backtoselection Menu()
	{
		return Make("Menu").AddComponent<backtoselection>();
	}

	static void StartScene()
	{
		GameObject sound = Make("Sound");
		SoundManager manager = sound.AddComponent<SoundManager>();
		manager.MenuSound = new AudioClip { name = "MenuSound" };
		manager.PhotoSnap = new AudioClip { name = "PhotoSnap" };
		manager.On = new Sprite { name = "sound-on" };
		manager.Off = new Sprite { name = "sound-off" };
		sound.AddComponent<AudioSource>();
	}

	static void SelectCar()
	{
		MainCamera();
		GameObject pool = Make("CarPool");
		CarPool cars = pool.AddComponent<CarPool>();
		cars.Cars = new GameObject[4];
		// Only Car0 starts active, which matches CarPool's current of 0. ChangeCarDecrease from
		// there shows Car3, since (0 - 1 + 4) % 4 is 3.
		for (int i = 0; i < cars.Cars.Length; i++)
			cars.Cars[i] = Make("Car" + i, 0, 0, "car-" + i, pool, i == 0);
		pool.AddComponent<LoadLevels>();
		Menu().CarSelected = pool;
		foreach (string name in new[] { "Back", "Next" })
			Button(name, name == "Back" ? -5 : 5, 0, name).AddComponent<SelectionButton>().carPool = pool;
	}

	static GameObject Spark(string name, GameObject parent, params Vector2[] positions)
	{
		// The spark and its Glow child both start inactive, and as a child the glow is hidden
		// whenever the spark is.
		GameObject o = Make(name, 0, 0, "spark", parent, false);
		Spark spark = o.AddComponent<Spark>();
		spark.SparkChild = Make(name + "Glow", 0, 0, "glow", o, false);
		spark.SparkPosition = positions;
		return o;
	}

	static GameObject Layer(GameObject car, string name, float alpha = 1, bool active = true)
	{
		// Each overlay is named after its sprite and parented to the car. Alpha sets its starting
		// opacity, so PolishCar, built with 0, starts fully transparent.
		GameObject o = Make(name, 0, 0, name, car, active);
		o.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
		return o;
	}

	/// <summary>
	/// Tools in TouchOnCollider's step order, on a tray below the wash area: only the rag starts
	/// unlocked; the others are dimmed with their collider and step behaviour off.
	/// </summary>
	static void Wash()
	{
		Transform camera = MainCamera();
		Menu();
		GameObject car = Make("Car", 0, 0, "car");
		GameObject flash = Make("Flash", 0, 0, "flash", null, false);
		GameObject[] tools = new GameObject[8];
		string[] names = { "rag", "pipe", "sponge", "dryer", "polish-sponge", "polish-brush", "paint-spray", "tyre" };
		for (int i = 0; i < tools.Length; i++)
		{
			// Tools sit 1.6 apart from x -5.6 along y -4, so the rag is at -5.6 and the eighth
			// tool, tyre, is at 5.6.
			tools[i] = Make(names[i], -5.6f + 1.6f * i, -4, names[i]);
			tools[i].tag = names[i];
			// Only index 0 gets full alpha and an enabled collider, so only the rag can be pressed
			// when the scene opens.
			tools[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, i == 0 ? 1 : 0.5f);
			tools[i].AddComponent<BoxCollider2D>().enabled = i == 0;
		}
		GameObject water = Layer(car, "WaterCar", 1, false), dustLight = Layer(car, "DustLight");
		GameObject dustHeavy = Layer(car, "DustHeavy"), mudHeavy = Layer(car, "MudHeavy"), mudLight = Layer(car, "MudLight");
		GameObject polish = Layer(car, "PolishCar", 0), secondaryPolish = Layer(car, "SecondaryPolish");
		GameObject smoke = Make("DryerSmoke", 0, 1, "smoke", null, false);
		GameObject spark = Spark("Spark", null, new Vector2(-2, 1), new Vector2(0, 1.5f), new Vector2(2, 1));
		GameObject finalSpark = Spark("FinalSpark", car, new Vector2(-3, 0), new Vector2(-1, 1), new Vector2(1, 1), new Vector2(3, 0));
		// Pipe and tyre, indexes 1 and 7, get no TouchOnCollider, and paint-spray, index 6, gets
		// one without a CleaningStaff.
		foreach (int i in new[] { 0, 2, 3, 4, 5, 6 })
		{
			if (i != 6)
			{
				CleaningStaff staff = tools[i].AddComponent<CleaningStaff>();
				staff.Count = 150;
				// Each staff starts at 150. The engine sends OnMouseDrag only to enabled
				// behaviours, so a disabled staff stays at 150.
				staff.enabled = i == 0;
			}
			TouchOnCollider tool = tools[i].AddComponent<TouchOnCollider>();
			tool.ObjectTransform = tools[i].transform;
			tool.CleaningStuffs = tools;
			tool.DustClearingSpeed = 0.01f;
			tool.TimeLimitForDryer = 4;
			tool.DustHeavy = dustHeavy;
			tool.DustLight = dustLight;
			tool.MudHeavy = mudHeavy;
			tool.MudLight = mudLight;
			tool.WaterCar = water;
			tool.PolishCar = polish;
			tool.SecondaryPolish = secondaryPolish;
			tool.DryerSmoke = smoke;
			tool.Spark = spark;
			tool.FinalSpark = finalSpark;
		}
		// The star is a child of the pipe and starts inactive, so Find cannot reach it until it is
		// activated.
		GameObject star = Make("Star", 0, 1, "star", tools[1], false);
		star.AddComponent<BoxCollider2D>();
		star.AddComponent<StarTouch>();
		TouchOnPipePanel panel = tools[1].AddComponent<TouchOnPipePanel>();
		// The panel starts disabled, so neither Update nor mouse messages reach it. MakeOn is an
		// empty array rather than null.
		panel.enabled = false;
		panel.Obj = water;
		panel.sprt = new Sprite { name = "water" };
		panel.MakeOn = new GameObject[0];
		panel.MakeOff = new[] { dustLight };
		panel.Star = star;
		tools[6].AddComponent<Paint>().enabled = false;
		Tyre tyre = tools[7].AddComponent<Tyre>();
		tyre.enabled = false;
		tools[7].AddComponent<Animator>().enabled = false;
		Audio(tools[7], "tyre-change");
		// Tyres, Scales and both position arrays line up by index. Entry 0 matches the wheels as
		// built: tyre-0 at (2, -1.2) and (-2.2, -1.2).
		tyre.Tyres = new[] { new Sprite { name = "tyre-0" }, new Sprite { name = "tyre-1" }, new Sprite { name = "tyre-2" } };
		tyre.Scales = new[] { new Vector2(1, 1), new Vector2(1.1f, 1.1f), new Vector2(0.9f, 0.9f) };
		tyre.FrntWheelPos = new[] { new Vector2(2, -1.2f), new Vector2(2, -1.1f), new Vector2(2, -1.3f) };
		tyre.BackWheelPos = new[] { new Vector2(-2.2f, -1.2f), new Vector2(-2.2f, -1.1f), new Vector2(-2.2f, -1.3f) };
		tyre.FrontWheel = Make("FrontWheel", 2, -1.2f, "tyre-0", car);
		tyre.BackWheel = Make("BackWheel", -2.2f, -1.2f, "tyre-0", car);
		tyre.BackGroundStar = Make("TyreStar", 5, -3, "star", null, false);
		tyre.PolishBrush = tools[5];
		GameObject photo = Button("Photo", 5.5f, 4, "photo");
		SavePhoto save = photo.AddComponent<SavePhoto>();
		save.MainCamera = camera;
		save.FlashLight = flash;
		Audio(photo, "PhotoSnap");
	}

	static void Garage()
	{
		Transform camera = MainCamera();
		Menu();
		GameObject label = Make("Label", 0, 4);
		label.AddComponent<WriteName>().GText = label.AddComponent<GUIText>();
		GameObject snap = Button("Snap", 5.5f, 4, "snap");
		Save save = snap.AddComponent<Save>();
		// The Snap button's own placeholder sprite is read back here, so Save holds the sprite the
		// button started with.
		save.sprt = snap.GetComponent<SpriteRenderer>().sprite;
		save.MainCamera = camera;
		save.Strip = Make("Strip", 0, -4, "strip", null, false);
		save.FlashLight = Make("Flash", 0, 0, "flash", null, false);
		save.CleaningStaff = Make("Staff", -4, -1, "staff");
		save.GarageText = label;
		save.ObjectsToDisable = new[] { Make("Car", 0, 0, "car"), Make("Shelf", 4, 1, "shelf") };
		Audio(snap, "PhotoSnap");
	}
}
