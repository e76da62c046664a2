/*
 * Takes a screenshot when this sprite is clicked. It hides its own sprite, saves ScreenShot.png
 * and plays a sound. After 0.5 s it tilts and zooms out the main camera with the flash on, and one
 * second later it undoes both and restores the sprite.
 */
using UnityEngine;
using System.Collections;

public class SavePhoto : MonoBehaviour {
	private Sprite sprt;
	public Transform MainCamera;
	public GameObject FlashLight;
	void Start () 
	{
		sprt = gameObject.GetComponent<SpriteRenderer>().sprite;
	}
	void OnMouseDown()
	{
		// Clearing the sprite before the capture keeps it out of the image, and PhotoOff restores
		// the copy cached in Start.
		gameObject.GetComponent<SpriteRenderer>().sprite=null;
		Application.CaptureScreenshot("ScreenShot.png");
		audio.Play();
		StartCoroutine(PhotoOn(0.5f));
	}
			
	IEnumerator PhotoOn(float timer)
	{
		yield return new WaitForSeconds(timer);
		MainCamera.Rotate(new Vector3(0,0,-18.1f));
		MainCamera.camera.orthographicSize=7.5f;
		FlashLight.SetActive(true);
		StartCoroutine(PhotoOff(1f));		
	}
	
	IEnumerator PhotoOff(float timer)
	{
		yield return new WaitForSeconds(timer);
		// Reverses PhotoOn: the +18.1 degree z rotation cancels the earlier -18.1, and size 5
		// replaces 7.5.
		MainCamera.Rotate(new Vector3(0,0,18.1f));
		MainCamera.camera.orthographicSize=5f;
		gameObject.GetComponent<SpriteRenderer>().sprite=sprt;
		FlashLight.SetActive(false);
	}
}
