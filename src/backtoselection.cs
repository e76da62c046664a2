/*
 * Draws the in-game pause button and pause menu, and handles the car-selection buttons. The static
 * pause flag it owns gates touch input in the cleaning scripts. GUI is drawn in a 1024 by 728
 * reference space scaled to the screen. Pausing also waits for a Unity Ads video and shows it, and
 * leaving a scene destroys the persistent Sound object first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class backtoselection : MonoBehaviour {

	//---------TEXTURE SCALING-------
	private float originalWidth = 1024f; 
	/// <summary>
	/// Reference resolution for every Rect below. On a 2048 by 1456 screen the scale is 2, so
	/// Rect(865,60,…) lands at x = 1730.
	/// </summary>
	private float originalHeight = 728f;
	private Vector3 scale;
	
	/// <summary>
	/// Static, so it outlives scene loads. Start resets it to false so a new scene does not open
	/// paused.
	/// </summary>
	public static bool pause;	

	public static bool select_Car;

	public string LevelToLoad;
	
	//---------CUSTOM GUI STYLE-------
	public GUIStyle pausebtn,playbtn,back1btn,yesbtn,resumebtn,retrybtn,homebtn;
	public Texture pausedtexture;
	
	public GameObject sound;
	public GameObject CarSelected;
	

	void Start()
	{
		GoogleMobileAdsDemoScript.RequestInterstitial();
		pause=false;
		sound=GameObject.Find ("Sound");
		if((Application.loadedLevelName!="StartScene") && (Application.loadedLevelName!="Select_Car"))
		{
			// Background sound is lowered to 0.1 in every scene except StartScene and Select_Car.
			sound.audio.volume=0.1f;
		}
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}

	IEnumerator ShowAdWhenReady() 
	{
		while (!Advertisement.isReady()) yield return null;
		Advertisement.Show("defaultZone");
	}

	void OnGUI () 
	{
       	scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
       
		if(!pause)
		{
			if(GUI.Button(new Rect(865,60,90,100),"", pausebtn))
			{	
				pause=true;
				
				StartCoroutine(ShowAdWhenReady());
			}
		}


		// The back and yes buttons exist only in the Select_Car scene.
		if(Application.loadedLevelName=="Select_Car")
		{
			if(GUI.Button(new Rect(30,620,90,100),"", back1btn))
			{
				if(sound){Destroy(sound);}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("StartScene");
			}
			// Called on every OnGUI pass while in Select_Car, not only on a click.
			GoogleMobileAdsDemoScript.ShowInterstitial();
			if(GUI.Button(new Rect(800,620,200,100),"", yesbtn))
			{
				Application.LoadLevel("StartScene");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator();
				CarSelected.GetComponent<LoadLevels>().CarSelection();
			}
		}
		if(pause)
		{		
			GUI.DrawTexture(new Rect(originalWidth/2-300, (originalHeight/2)-285, 600, 600), pausedtexture );	
			// Clears the static car-selection flag on every OnGUI pass while paused.
			select_Car=false;
			if(GUI.Button(new Rect(originalWidth/2 - 95, originalHeight/2-110, 190, 100),"", resumebtn))
			{
				pause=false;
			}
			
			if(GUI.Button(new Rect(originalWidth/2 - 95, originalHeight/2-2, 190, 100),"", retrybtn))
			{
				if(sound){Destroy(sound);}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator();
				// Reloads the current level by index. Start then clears pause again.
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(originalWidth/2 - 95, originalHeight/2+100, 190, 100),"", homebtn))
			{
				if(sound){Destroy(sound);}
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("StartScene");
			}	
		
		}
    }	
}
