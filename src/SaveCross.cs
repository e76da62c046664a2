/*
 * Component whose start and click handlers do nothing.
 */
using UnityEngine;

public class SaveCross : MonoBehaviour 
{
	void Start () 
	{
	
	}

    void OnMouseDown()
	{
	}
}
