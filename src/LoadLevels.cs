using UnityEngine;

public class LoadLevels : MonoBehaviour {
	
	/// <summary>
	/// Stores the car that the pool on this object shows, so the choice outlasts the scene change.
	/// </summary>
	public void CarSelection()
	{
		PlayerPrefs.SetInt("SelectedCar", GetComponent<CarPool>().current);
	}
}
