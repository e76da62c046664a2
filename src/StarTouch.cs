/*
 * On click, passes this object's name up the hierarchy as TouchedOnStar.
 */
using UnityEngine;

public class StarTouch : MonoBehaviour 
{
	public void  OnMouseDown ()
	{
		this.gameObject.SendMessageUpwards("TouchedOnStar",this.gameObject.name , SendMessageOptions.DontRequireReceiver);
		Debug.Log(this.gameObject.name);
    }
}
