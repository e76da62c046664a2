using UnityEngine;

public class Spark : MonoBehaviour {

	public GameObject SparkChild;
	public Vector2[] SparkPosition;
	
	private int count;
	private float timer = 0.75f;
	
	void Start () 
	{
		// Moves to the next position every 0.75 s, starting after 0.75 s.
		InvokeRepeating("Sparkling", timer, timer);	
		InvokeRepeating("Sparkling2", 0.5f, timer);	
	}
	
	void Sparkling()
	{
		SparkChild.SetActive(true);
		// After the last position, an unparented spark is destroyed, a parented one loops from the
		// start.
		if(count>=SparkPosition.Length)
		{
			if(!this.gameObject.transform.parent)
			{
				Destroy(this.gameObject);
			}
			else
			{
				// Set to -1 so the increment below brings it to 0, and the next tick shows position 0.
				count = -1;
			}
			
		}
		else
		{
			this.gameObject.transform.position = new Vector3(SparkPosition[count].x, SparkPosition[count].y, 0);
		}
		count++;
		
	}

	void Sparkling2()
	{
		
	}
	
	void Update () 
	{
	
	}
}
