/*
 * Shows the saved player name as a garage title, with a font size scaled to screen width.
 */
using UnityEngine;

public class WriteName : MonoBehaviour {
	private bool guiflag;	
	private string Text;
	
	public GUIText GText;
	
	private bool Keyfocus;
	// Use this for initialization

	void Start () {
		GText.text=PlayerPrefs.GetString("PlayerName")+"'s     Garage";
		Debug.Log("GText: "+GText.text);
		// An empty saved name, or the placeholder text, falls back to a generic title.
		if(GText.text=="'s     Garage" || GText.text=="Enter Your Name's     Garage")
		{
			GText.text="User's     Garage";
		}
		// Integer arithmetic: a width of 1024 gives 10240/800 = 12, then 35*12/10 = 42; a width of
		// 800 gives 35.
		GText.fontSize=(35*(Screen.width*10/800)/10);
	}	

}
