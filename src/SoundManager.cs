using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour 
{
	public Sprite On;
	public Sprite Off;
	public AudioClip PhotoSnap;
	public AudioClip MenuSound;
	
	string OnOffToggle;
	static SoundManager instance;
	
	void Start()
	{
		// Survives scene loads so the music keeps playing between scenes; the copy that a
		// reloaded StartScene brings goes while one still plays.
		if(instance)
		{
			Destroy(this.gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(this.gameObject);
		
		audio.clip = MenuSound;
		audio.Play();
	}
	
	IEnumerator wait(float timer)
	{
		yield return new WaitForSeconds(timer);
		audio.Play();
	}

	void OnLevelWasLoaded()
	{
		// Full volume only in these two menu scenes; every other scene plays at half.
		if(Application.loadedLevelName == "StartScene" ||Application.loadedLevelName == "Select_Car")
		{
			audio.volume = 1;
		}
		else
		{
			audio.volume = 0.5f;
		}
	}
	
	void OnMouseDown()
	{
		
	}
	
	void ChangeSprite()
	{

	}
}
