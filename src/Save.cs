/*
 * Takes a numbered screenshot on click and plays a brief camera effect around it. TakeSnap hides
 * the listed objects and its own sprite, captures the image under a counter read from PlayerPrefs,
 * and may play a sound. PhotoOn then tilts and zooms the camera with a flash after half a second.
 * PhotoOff restores it all a second later and stores the counter.
 */
using UnityEngine;
using System.Collections;

public class Save : MonoBehaviour 
{
	public GameObject Strip;
	public GameObject CleaningStaff;
	public int	count;
	public Transform MainCamera;
	public GameObject FlashLight;
	public GameObject[] ObjectsToDisable;
	private  GameObject Sound;
	public Sprite sprt;
	public GameObject GarageText;
	
	void Start()
	{
		count = PlayerPrefs.GetInt("PhotoFrame");
	}
	
	void OnMouseDown()
	{
		TakeSnap();
	}
	
	void TakeSnap()
	{
		// The counter rises before the name is built, so with a stored 0 the first file is
		// Car_Wash_1.png.
		count++;
		Strip.SetActive(true);
		CleaningStaff.SetActive(false);
		Sound = GameObject.Find("Sound");
		foreach(GameObject obj in ObjectsToDisable)
		{
			obj.SetActive(false);
		}
		this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
		Application.CaptureScreenshot("Car_Wash_" + count + ".png");
		
		if(PlayerPrefs.GetString("OnOffToggle")=="On")
			{
				audio.Play();
			}
		
		StartCoroutine(PhotoOn(0.5f));	
	}	
	IEnumerator PhotoOn(float timer)
	{
		yield return new WaitForSeconds(timer);
		GarageText.SetActive(false);
		MainCamera.Rotate(new Vector3(0,0,-18.1f));
		MainCamera.camera.orthographicSize = 7.5f;
		FlashLight.SetActive(true);
		// PhotoOff reverses this rotation and size, so these values must change together.
		StartCoroutine(PhotoOff(1));	
	}
	
    IEnumerator PhotoOff(float timer)			 
    {		
		yield return new WaitForSeconds(timer);
		MainCamera.Rotate(new Vector3(0,0,18.1f));
		MainCamera.camera.orthographicSize = 5;
		CleaningStaff.SetActive(true);
		Strip.SetActive(false);
		GarageText.SetActive(true);
		
		foreach(GameObject obj in ObjectsToDisable)
		{
			obj.SetActive(true);
		}
		this.gameObject.GetComponent<SpriteRenderer>().sprite = sprt;
		// The counter is stored only here, at the end of the sequence.
		PlayerPrefs.SetInt("PhotoFrame", count);
		FlashLight.SetActive(false);
	}
}
