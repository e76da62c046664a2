// Stand-ins for the ad services and the mobile plug-in: nothing is shown or fetched; an ad that
// would play is printed.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		public static bool isReady() { return initialized; }
		public static void Show(string zoneId) { System.Console.WriteLine("video ad: " + zoneId); }
	}
}

/// <summary>The interstitial ad: a request loads one, and a loaded one is shown once.</summary>
public static class GoogleMobileAdsDemoScript
{
	static bool loaded;

	public static void RequestInterstitial() { loaded = true; }

	public static void ShowInterstitial()
	{
		if (!loaded) return;
		loaded = false;
		System.Console.WriteLine("interstitial ad");
	}
}

/// <summary>The mobile plug-in's event; nothing reads it.</summary>
public class CEvent { }
