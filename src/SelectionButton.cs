/*
 * Clicking an object named Back or Next steps the car pool back or forward, blocking repeats in
 * that direction for two seconds.
 */
using UnityEngine;
using System.Collections;

public class SelectionButton : MonoBehaviour {

	public GameObject carPool;
	public Texture loadingtexture;
	public bool loading_scene;
	private bool isNextClick;
    private bool isPreClick;

	void Start () {
	
	}
	
	void OnMouseDown()
	{
		if(this.gameObject.name=="Back")
		{
			StartCoroutine(waitForPre());
		}
		else if(this.gameObject.name=="Next")
		{
			StartCoroutine(waitForNext());
		}
	}

    IEnumerator waitForNext()
     {
        // Back and Next keep separate flags, so one can run while the other waits.
        if (!isNextClick)
        {
            isNextClick = true;
            carPool.GetComponent<CarPool>().ChangeCarIncrease();
            yield return new WaitForSeconds(2.0f);
            isNextClick = false;
        }
     }

    IEnumerator waitForPre()
    {
        if (!isPreClick)
        {
            isPreClick = true;
            carPool.GetComponent<CarPool>().ChangeCarDecrease();
            yield return new WaitForSeconds(2.0f);
            isPreClick = false;
        }
    }
}
