/*
 * Cycles the car's wheel style on each tap. Each tap advances an index and applies the sprite,
 * scale and local position for that index to both wheels. The first tap also sends the polish
 * brush back.
 */
using UnityEngine;

public class Tyre : MonoBehaviour {
	public Sprite[] Tyres;
	/// <summary>
	/// Scales, FrntWheelPos and BackWheelPos are read in step with Tyres, so each must have at
	/// least Tyres.Length entries.
	/// </summary>
	public Vector2[] Scales;
	public GameObject FrontWheel;
	public GameObject BackWheel;
	public GameObject BackGroundStar;
	private bool firstTime;
	public GameObject PolishBrush;

	public Vector2[] FrntWheelPos;
	public Vector2[] BackWheelPos;
	
	private int count;
	private int TyresLength;
	
	void Start () 
	{
		BackGroundStar.SetActive(true);		
		TyresLength=Tyres.Length;
		GetComponent<Animator>().enabled=true;
	}
	
	void OnMouseDown()
	{
		audio.Play();
		if(!firstTime)
		{
			PolishBrush.GetComponent<CleaningStaff>().RePosition();	
			firstTime=true;
		}
		
		// Increments before use, so the first tap shows index 1. With three sprites, taps show 1,
		// 2, 0, 1, and with one sprite it stays at 0.
		count=count+1;
		if(count>=TyresLength)
		count=0;
		FrontWheel.GetComponent<SpriteRenderer>().sprite=Tyres[count];
		BackWheel.GetComponent<SpriteRenderer>().sprite=Tyres[count];
		FrontWheel.transform.localScale=new Vector2(Scales[count].x,Scales[count].y);
		BackWheel.transform.localScale=new Vector2(Scales[count].x,Scales[count].y);
		
		FrontWheel.transform.localPosition=FrntWheelPos[count];
		BackWheel.transform.localPosition=BackWheelPos[count];
	}
	
	
}
