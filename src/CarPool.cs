using UnityEngine;

/// <summary>
/// Holds the cars of Select_Car; only Cars[current] is shown. Both directions wrap round.
/// </summary>
public class CarPool : MonoBehaviour {
	public GameObject[] Cars;
	public int current;
	
	public void ChangeCarIncrease()
	{
		ShowCar((current+1)%Cars.Length);
	}
	
	public void ChangeCarDecrease()
	{
		ShowCar((current-1+Cars.Length)%Cars.Length);
	}
	
	void ShowCar(int index)
	{
		Cars[current].SetActive(false);
		current=index;
		Cars[current].SetActive(true);
	}
}
