using UnityEngine;

/// <summary>
/// Sits on every cleaning tool. Count is how many drag frames the tool still needs before its step
/// can finish; RePosition sends a finished tool back where it stood when the scene started.
/// </summary>
public class CleaningStaff : MonoBehaviour {
	public int Count;
	
	private Vector3 PrimaryPos;
	
	void Start () 
	{
		PrimaryPos = transform.localPosition;
	}
	
	void OnMouseDrag()
	{
		if(!backtoselection.pause)
		{
			Count=Count-1;
		}
	}
	
	public void RePosition()
	{
		transform.localPosition = PrimaryPos;
	}
}
