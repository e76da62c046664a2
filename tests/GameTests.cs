/*
 * Plays the scenes through Program.Command, as typed lines would, and checks object state, printed
 * output and the prefs file. xUnit builds a new instance for each test. The constructor deletes
 * the prefs file, routes console output into this instance's writer and reboots the engine, which
 * destroys every object that an earlier test left behind. WashSteps is the full wash in order, and
 * tests replay prefixes and suffixes of it with Take and Skip.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Plays the scenes that the start builds with its own commands. One class, so the
/// tests, which share the engine, run one after another.</summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Each drag gives the 150 frames that every CleaningStaff counts down from, except the dryer's
	/// 300, which the next test shows is exact. The point 400 300 is the centre of the default 800
	/// by 600 screen.
	/// </summary>
	static readonly string[] WashSteps =
	{
		"load Wash", "drag rag 400 300 150", "tap pipe", "drag sponge 400 300 150", "drag dryer 400 300 300",
		"drag polish-sponge 400 300 150", "drag polish-brush 400 300 150"
	};

	public GameTests()
	{
		// With no prefs file, every GetInt reads 0 and GetString reads an empty string.
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
		Scenes.Start();
	}

	static void Play(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
	}

	static GameObject Find(string name) { return GameObject.Find(name); }
	static float Alpha(string name) { return Find(name).GetComponent<SpriteRenderer>().color.a; }
	static bool Unlocked(string name) { return Find(name).GetComponent<BoxCollider2D>().enabled; }
	static Vector3 At(string name) { return Find(name).transform.localPosition; }
	static string Sprite(string name) { return Find(name).GetComponent<SpriteRenderer>().sprite?.name; }

	[Fact]
	public void WashGoesFromRagToFinalSpark()
	{
		Play(WashSteps[0], "drag rag 0 0 150");
		Assert.Equal(new Vector3(-5, -2.4f, 0), At("rag"));
		Assert.True(Alpha("DustHeavy") <= 0);
		Assert.Equal(1, Alpha("pipe"));
		Play(WashSteps[2]);
		Assert.Equal(-4, At("rag").y);
		Assert.Equal(0.33f, Alpha("pipe"));
		Assert.Equal("water", Sprite("WaterCar"));
		Assert.True(Unlocked("sponge"));
		Play(WashSteps.Skip(3).ToArray());
		Assert.Equal(-4, At("sponge").y);
		Assert.Null(Find("DryerSmoke"));
		Assert.Equal(-4, At("polish-sponge").y);
		Assert.True(Alpha("PolishCar") <= 0.01f);
		Assert.True(Unlocked("paint-spray") && Find("paint-spray").GetComponent<Paint>().enabled);
		Assert.True(Unlocked("tyre") && Find("tyre").GetComponent<Tyre>().enabled);
		Assert.NotNull(Find("FinalSpark"));
	}

	[Fact]
	public void WashStepsWaitForCountTimeAndTheirTurn()
	{
		// 149 drag frames leave the rag one short of its 150, so the pipe stays locked; the single
		// extra frame below completes it.
		Play(WashSteps[0], "drag rag 400 300 149");
		Assert.False(Unlocked("pipe"));
		Play("drag rag 400 300 1", "tap pipe", "tap pipe");
		Assert.False(Unlocked("dryer"));
		Play("drag sponge 400 300 150", "drag dryer 400 300 299");
		Assert.False(Unlocked("polish-sponge"));
		Assert.NotNull(Find("DryerSmoke"));
		Play("drag dryer 400 300 1");
		Assert.True(Unlocked("polish-sponge"));
		// Click 711 91 pauses the game, as PauseResumesAndGoesHome shows. A paused CleaningStaff
		// skips its countdown, so the polish-sponge count stays at 150.
		Play("click 711 91", "drag polish-sponge 400 300 10");
		Assert.Equal(-4, At("polish-sponge").y);
		Assert.Equal(0, Alpha("PolishCar"));
		Assert.Equal(150, Find("polish-sponge").GetComponent<CleaningStaff>().Count);
	}

	[Fact]
	public void TyreTapsCycleTheWheelsAndWrap()
	{
		Play(WashSteps);
		Play("tap tyre");
		Assert.Contains("sound: tyre-change", output.ToString());
		Assert.Equal(-4, At("polish-brush").y);
		Assert.Equal("tyre-1", Sprite("BackWheel"));
		Assert.Equal(new Vector3(2, -1.1f, 0), At("FrontWheel"));
		Assert.Equal(1.1f, Find("BackWheel").transform.localScale.x);
		// With the earlier tap this makes three taps, which wraps both wheels from index 2 back to
		// 0.
		Play("tap tyre", "tap tyre");
		Assert.Equal("tyre-0", Sprite("FrontWheel"));
		Assert.Equal(new Vector3(-2.2f, -1.2f, 0), At("BackWheel"));
	}

	[Fact]
	public void SparksStepLoopAndEnd()
	{
		Play(WashSteps.Take(4).ToArray());
		// Wait 0.75 runs 38 frames, because 37.5 is rounded to even.
		Play("drag dryer 400 300 1", "wait 0.75");
		Assert.Equal(new Vector3(-2, 1, 0), At("Spark"));
		Play("wait 3");
		Assert.Null(Find("Spark"));
		Play(WashSteps.Skip(4).ToArray());
		Play("wait 0.75");
		Assert.Equal(new Vector3(-3, 0, 0), At("FinalSpark"));
		Play("wait 1.5");
		Assert.Equal(new Vector3(1, 1, 0), At("FinalSpark"));
		Play("wait 2.3");
		Assert.Equal(new Vector3(-3, 0, 0), At("FinalSpark"));
	}

	[Fact]
	public void StarTapLogsItsName()
	{
		Play(WashSteps.Take(2).ToArray());
		Play("tap Star");
		Assert.Contains("Star" + Environment.NewLine, output.ToString());
	}

	[Theory]
	[InlineData("On", true)]
	[InlineData("Off", false)]
	public void GarageSnapNumbersHidesFlashesAndRestores(string toggle, bool shutter)
	{
		File.WriteAllText("PlayerPrefs.txt", "PhotoFrame=3\nOnOffToggle=" + toggle + "\n");
		// PhotoFrame starts at 3, so the snap writes Car_Wash_4.png and, once it has finished,
		// stores 4.
		Play("load Garage", "tap Snap");
		Assert.True(File.Exists("Car_Wash_4.png"));
		Assert.Null(Find("Car"));
		Assert.NotNull(Find("Strip"));
		Assert.Equal(shutter, output.ToString().Contains("sound: PhotoSnap"));
		Play("wait 0.5");
		Assert.Equal(7.5f, Camera.main.orthographicSize);
		Assert.NotNull(Find("Flash"));
		Play("wait 1");
		Assert.Equal(0, Find("MainCamera").transform.eulerAngles.z, 3);
		Assert.Equal(5, Camera.main.orthographicSize);
		Assert.NotNull(Find("Car"));
		Assert.Null(Find("Flash"));
		Assert.Equal(4, PlayerPrefs.GetInt("PhotoFrame"));
	}

	[Fact]
	public void PhotoButtonWritesScreenShotAndComesBack()
	{
		// The file is deleted first, so the assertion sees one written by this test.
		File.Delete("ScreenShot.png");
		Play("load Wash", "tap Photo");
		Assert.True(File.Exists("ScreenShot.png"));
		Assert.Null(Sprite("Photo"));
		Assert.Contains("sound: PhotoSnap", output.ToString());
		Play("wait 1.5");
		Assert.Equal("photo", Sprite("Photo"));
		Assert.Equal(5, Camera.main.orthographicSize);
	}

	[Theory]
	[InlineData("Sam", "Sam's     Garage")]
	[InlineData("", "User's     Garage")]
	public void GarageLabelReadsTheStoredName(string name, string label)
	{
		// An empty stored name yields the User label.
		File.WriteAllText("PlayerPrefs.txt", "PlayerName=" + name + "\n");
		Play("load Garage");
		GUIText text = Find("Label").GetComponent<GUIText>();
		Assert.Equal(label, text.text);
		Assert.Equal(35, text.fontSize);
	}

	[Fact]
	public void CarSelectionChangesRecordsAndGoesBack()
	{
		Play("load Select_Car", "tap Next", "tap Next");
		Assert.Contains("interstitial ad", output.ToString());
		Assert.NotNull(Find("Car1"));
		Assert.Null(Find("Car0"));
		Play("wait 2", "tap Next", "tap Back", "tap Back");
		Assert.NotNull(Find("Car1"));
		GameObject sound = Find("Sound");
		Play("click 700 560", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
		Assert.Equal("StartScene", Application.loadedLevelName);
		// Going back to StartScene builds another Sound, yet only the original object remains.
		Assert.Same(sound, Engine.Objects.Single(o => o.name == "Sound"));
		Play("load Select_Car", "click 60 560");
		// The stub's implicit bool turns false once the engine has killed the object, so this
		// checks that the object was destroyed.
		Assert.False(sound);
		Assert.Equal("StartScene", Application.loadedLevelName);
	}

	[Fact]
	public void PauseResumesAndGoesHome()
	{
		Play("load Wash", "click 711 91");
		Assert.True(backtoselection.pause);
		Assert.Contains("video ad: defaultZone", output.ToString());
		Play("click 400 250");
		Assert.False(backtoselection.pause);
		Play("click 711 91", "click 400 424");
		Assert.Equal("StartScene", Application.loadedLevelName);
	}

	[Fact]
	public void MusicOutlivesScenesAtTheirVolume()
	{
		GameObject sound = Find("Sound");
		Assert.Contains("sound: MenuSound at volume 1", output.ToString());
		Play("load Wash");
		Assert.Same(sound, Find("Sound"));
		// Sound keeps its object across loads but its volume changes: it is lower in Wash and back
		// to 1 in Select_Car.
		Assert.True(sound.audio.volume < 1);
		Play("load Select_Car");
		Assert.Equal(1, sound.audio.volume);
	}
}
