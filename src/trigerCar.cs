/*
 * Empty component on the car's child trigger; a wreck disables it.
 */
using UnityEngine;

[System.Serializable]
public class trigerCar : MonoBehaviour {}
