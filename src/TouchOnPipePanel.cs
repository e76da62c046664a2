/*
 * A tap target for the second cleaning stage. Tapping it sends the rag back and dims this panel to
 * alpha 0.33. It then swaps which objects are shown, shows Obj with the given sprite, and tells
 * TouchOnCollider to advance to the sponge stage.
 */
using UnityEngine;

public class TouchOnPipePanel : MonoBehaviour {
	
	public GameObject Obj;
	public GameObject[] MakeOn;
	public GameObject[] MakeOff;
	public GameObject Star;
	public Sprite sprt;
	
	void Start()
	{
		Star.SetActive(true);									
		// Resets the static flag on MaskCamera when this panel starts.
		MaskCamera.flag=false;
	}
	void OnMouseDown() {
		if(!backtoselection.pause)
		{				
			GameObject.Find("rag").GetComponent<CleaningStaff>().RePosition();
			GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.33f);
			Star.SetActive(false);
			foreach(GameObject o in MakeOn)
			{
				o.SetActive(true);
			}
			foreach(GameObject o in MakeOff)
			{
				o.SetActive(false);
			}
			Obj.SetActive(true);
			Obj.gameObject.GetComponent<SpriteRenderer>().sprite=sprt;
			// Relies on TouchOnCollider.instance having been set by the completed rag stage.
			// WaterPipe ignores the call unless the stage index is 1.
			TouchOnCollider.instance.WaterPipe();
		}
	}
}
