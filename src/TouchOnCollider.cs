/*
 * Runs a staged car-cleaning sequence driven by dragging tool objects. The dragged tool follows
 * the pointer inside a clamped box, and its tag picks a stage method. That method fades the dirt,
 * water or polish sprites, or fills the polish sprite, on each drag callback. When a stage
 * finishes, the shared index count moves to the next entry of CleaningStuffs and unlocks that
 * tool. The stages run in this order: rag 0, pipe panel 1, sponge 2, dryer 3, polish sponge 4,
 * polish brush 5, then Paint 6 and Tyre 7 together, so the array needs at least eight entries. The
 * static pause flag from backtoselection blocks every stage.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchOnCollider : MonoBehaviour {
	/// <summary>
	/// Assigned only when the rag stage completes. TouchOnPipePanel calls WaterPipe through it,
	/// which works because the panel is enabled in that same step.
	/// </summary>
	public static TouchOnCollider instance;
		
	public Transform ObjectTransform;
	public int DragSpeed;
		
	public GameObject MudLight;
	public GameObject MudHeavy;
	public GameObject DustLight;
	public GameObject DustHeavy;
	public GameObject WaterCar;
	public float DustClearingSpeed;

	public GameObject[] CleaningStuffs;
	public GameObject Spark;
	/// <summary>
	/// The inspector value is multiplied by 75 in Start. Dryer then subtracts 1 per drag callback,
	/// so an inspector value of 4 needs 300 dryer drag calls.
	/// </summary>
	public int TimeLimitForDryer;
	public GameObject PolishCar;
	public GameObject DryerSmoke;
	public GameObject SecondaryPolish;
	public GameObject FinalSpark;
	public GameObject Star;
	public GameObject WaterCarMask;
	public GameObject DustCarMask;
	public GameObject MudCarMask;
	public GameObject CleanCarMask;
	public GameObject PolishCarMask;
	
	private Vector3 PrimaryPos;
	private Vector2 TouchStartingPos;
	
	/// <summary>
	/// False at the start of each stage. The first drag of the dryer, polish sponge or polish brush
	/// sends the previous tool back with RePosition and then sets this flag, so that happens once
	/// per stage.
	/// </summary>
	private bool flag;
	
	private Vector2 CleaningClampLeftDown;
	private Vector2 CleaningClampRightUp; 
	
	private Color MudLightColor;
	private Color MudHeavyColor;
	private Color DustLightColor;
	private Color DustHeavyColor;
	
	/// <summary>
	/// Index into CleaningStuffs of the current stage's tool. Stage methods either set it directly
	/// or advance it by one when a stage completes.
	/// </summary>
	private int count;
	/// <summary>
	/// Makes the rag completion block run once, even though later drags keep calling Rag.
	/// </summary>
	private bool RagFlag;

	private static Dictionary<string, int> dp;
	
	
	void Start () {
		PrimaryPos = transform.localPosition;
		
		// Drag bounds in local space: x from -5.0 to 3.5, y from -2.4 to 2.0.
		CleaningClampLeftDown= new Vector2(-5.0f,-2.4f);
		CleaningClampRightUp= new Vector2(3.5f,2.0f);

		DustHeavyColor=DustHeavy.GetComponent<SpriteRenderer>().color;									
		DustLightColor=DustLight.renderer.material.color;												
		
		TimeLimitForDryer=TimeLimitForDryer*75;
		
	}
	
	void OnMouseDrag()
	{
	  	if(!backtoselection.pause)
		{					
			// Lerp with t = 1 returns the target, so the tool jumps straight to the pointer's
			// world position before clamping.
			Vector3 touchPosInWorldSapce = (Camera.main.ScreenToWorldPoint(Input.mousePosition));
			ObjectTransform.localPosition = new Vector2(Mathf.Lerp(transform.localPosition.x, touchPosInWorldSapce.x, 1), Mathf.Lerp(transform.localPosition.y, touchPosInWorldSapce.y, 1));	
			ObjectTransform.localPosition = new Vector2(Mathf.Clamp(transform.localPosition.x,CleaningClampLeftDown.x,CleaningClampRightUp.x),Mathf.Clamp(transform.localPosition.y,CleaningClampLeftDown.y,CleaningClampRightUp.y));

			CheckObj();
		}
	}
	
	void CheckObj()
	{
		// The dragged object's tag chooses the stage. A tag that matches no case does nothing,
		// because the switch has no default.
		switch(gameObject.tag)
		{
			case  "rag":
				Rag();
				break;
				
			case "sponge":
				Sponge();
				break;
				
			case "dryer":
				Dryer();
				break;

			case "polish-sponge":
				PolishSponge();
				break;

			case "polish-brush":
				PolishBrush();
				break;
				
			case "paint-spray":
				PaintSpray();
				break;
				
		}	
	}
				
	public void Rag()
	{		
		if(!backtoselection.pause)
		{	
			// Alpha drops by DustClearingSpeed on every drag call. For example, a speed of 0.01
			// needs about 100 calls to reach the 0.001 threshold below.
			DustHeavy.GetComponent<SpriteRenderer>().color-= new Color(0,0,0,DustClearingSpeed);
			if(DustHeavy&&!RagFlag)
			{
				// Three conditions must all hold: the dust is fully faded, the rag's CleaningStaff
				// Count has run out, and the sequence is still at stage 0.
				if(DustHeavy.GetComponent<SpriteRenderer>().color.a <= 0.001 && CleaningStuffs[count].GetComponent<CleaningStaff>().Count <= 0 && count==0)
				{
					RagFlag=true;
					if(CleaningStuffs[count].GetComponent<Animator>())
					{
						CleaningStuffs[count].GetComponent<Animator>().enabled=false;
					}
					count=count+1;
					instance=this;
					// Makes the next tool opaque with alpha 1, copying RGB from the first tool.
					// Enabling its TouchOnPipePanel and collider makes it clickable.
					CleaningStuffs[count].GetComponent<SpriteRenderer>().color=new Color(CleaningStuffs[0].GetComponent<SpriteRenderer>().color.r,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.g,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.b,1f);
					CleaningStuffs[count].GetComponent<TouchOnPipePanel>().enabled=true;
					CleaningStuffs[count].GetComponent<BoxCollider2D>().enabled=true;
				}			
			}
		}
	}
	
	public void WaterPipe()
	{
		// The count == 1 check makes this advance only once, even if the pipe panel is tapped
		// again.
		if(!backtoselection.pause && count==1)
		{	
			count=count+1;
			CleaningStuffs[count].GetComponent<SpriteRenderer>().color=new Color(CleaningStuffs[0].GetComponent<SpriteRenderer>().color.r,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.g,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.b,1f);									
			CleaningStuffs[count].GetComponent<CleaningStaff>().enabled=true;
			CleaningStuffs[count].GetComponent<BoxCollider2D>().enabled=true;
			flag=false;
		}
	}
		
	public void Sponge()
	{
		if(!backtoselection.pause)
		{
			// Sets the stage directly, so the sponge works once WaterPipe has unlocked it.
			count=2;					
			MudHeavy.GetComponent<SpriteRenderer>().color-= new Color(0,0,0,DustClearingSpeed);
			MudLight.GetComponent<SpriteRenderer>().color-= new Color(0,0,0,DustClearingSpeed);
			WaterCar.GetComponent<SpriteRenderer>().color-= new Color(0,0,0,DustClearingSpeed);
			// Completion is judged by the water overlay alone. The mud layers fade at the same
			// rate alongside it.
			if(WaterCar.GetComponent<SpriteRenderer>().color.a <= 0.001 && CleaningStuffs[count].GetComponent<CleaningStaff>().Count <= 0 )
			{
				NextCleaning();
				flag=false;
			}
		}
	}
	
	public void Dryer()
	{
		if(!backtoselection.pause)
		{
			count=3;
			if(!flag)
			{	
				Debug.Log("count"+CleaningStuffs[count-1].gameObject.name);
				CleaningStuffs[count-1].GetComponent<CleaningStaff>().RePosition();
				if(Spark!=null)
				{		
					// Spark is shown once, when the dryer stage begins, and is guarded against
					// being unassigned.
					Spark.SetActive(true);
				}
				flag=true;
			}
			if(DryerSmoke!=null)
			{		
				DryerSmoke.SetActive(true);
			}
			TimeLimitForDryer=TimeLimitForDryer-1;
			// Both the dryer countdown and the dryer's CleaningStaff Count must reach zero.
			// Destroying DryerSmoke leaves the field null, so the null checks skip it afterwards.
			if(TimeLimitForDryer <= 0 && CleaningStuffs[count].GetComponent<CleaningStaff>().Count <= 0 )
			{
				if(DryerSmoke!=null)
				{		
					Destroy(DryerSmoke);
				}
				NextCleaning();
				flag=false;
			}
		}
	}
	
	public void PolishSponge()
	{
		if(!backtoselection.pause)
		{
			count=4;
			
			Debug.Log(""+CleaningStuffs[count-1].gameObject.name);
			if(!flag)
			{	
				Debug.Log("count"+CleaningStuffs[count-1].gameObject.name);
				CleaningStuffs[count-1].GetComponent<CleaningStaff>().RePosition();
				flag=true;
			}			
			// The reverse of the other stages: alpha rises until it reaches 0.99.
			PolishCar.GetComponent<SpriteRenderer>().color+= new Color(0,0,0,DustClearingSpeed);
			if(PolishCar.GetComponent<SpriteRenderer>().color.a >= 0.99 && CleaningStuffs[count].GetComponent<CleaningStaff>().Count <= 0 )
			{
				NextCleaning();
				flag=false;
			}
		}
	}
		
	public void PolishBrush()
	{
		if(!backtoselection.pause)
		{
			count=5;
			if(!flag)
			{	
				Debug.Log("count"+CleaningStuffs[count-1].gameObject.name);
				CleaningStuffs[count-1].GetComponent<CleaningStaff>().RePosition();
				flag=true;
			}
			PolishCar.GetComponent<SpriteRenderer>().color-= new Color(0,0,0,DustClearingSpeed);
			SecondaryPolish.GetComponent<SpriteRenderer>().color-= new Color(0,0,0,DustClearingSpeed);
			// Completion unlocks two tools at once, index 6 with Paint and index 7 with Tyre, and
			// reveals FinalSpark. count ends at 7.
			if(PolishCar.GetComponent<SpriteRenderer>().color.a <= 0.01 && CleaningStuffs[count].GetComponent<CleaningStaff>().Count <= 0)
			{
				if(CleaningStuffs[count].GetComponent<Animator>())
				{
					CleaningStuffs[count].GetComponent<Animator>().enabled=false;
				}
				count=count+1;
				CleaningStuffs[count].GetComponent<SpriteRenderer>().color=new Color(CleaningStuffs[0].GetComponent<SpriteRenderer>().color.r,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.g,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.b,1f);
				CleaningStuffs[count].GetComponent<BoxCollider2D>().enabled=true;
				CleaningStuffs[count].GetComponent<Paint>().enabled=true;
				
				count=count+1;
				CleaningStuffs[count].GetComponent<SpriteRenderer>().color=new Color(CleaningStuffs[0].GetComponent<SpriteRenderer>().color.r,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.g,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.b,1f);
				CleaningStuffs[count].GetComponent<BoxCollider2D>().enabled=true;
				CleaningStuffs[count].GetComponent<Tyre>().enabled=true;
				flag=false;
				FinalSpark.SetActive(true);
				flag=false;
			}
		}
	}
	
	public void PaintSpray()
	{
		
		
	}
	
	void NextCleaning()
	{
		// Stops the finished tool's Animator if it has one, then advances count and unlocks the
		// next tool's CleaningStaff and collider.
		if(CleaningStuffs[count].GetComponent<Animator>())
		{
			CleaningStuffs[count].GetComponent<Animator>().enabled=false;
		}
		count=count+1;
		CleaningStuffs[count].GetComponent<SpriteRenderer>().color=new Color(CleaningStuffs[0].GetComponent<SpriteRenderer>().color.r,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.g,CleaningStuffs[0].GetComponent<SpriteRenderer>().color.b,1f);
		CleaningStuffs[count].GetComponent<CleaningStaff>().enabled=true;
		CleaningStuffs[count].GetComponent<BoxCollider2D>().enabled=true;
		flag=false;
	}
	
	
}
