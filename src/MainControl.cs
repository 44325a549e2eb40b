/*
 * Counts wrecked cars; killingCar, called directly or by message, adds one.
 */
using UnityEngine;

[System.Serializable]
public class MainControl : MonoBehaviour {
	public int killedCars = 0;
	
	public virtual void killingCar () {
		killedCars++;
	}
	
}
