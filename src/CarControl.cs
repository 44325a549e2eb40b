/*
 * Empty component on the car; the wreck test expects it disabled.
 */
using UnityEngine;

[System.Serializable]
public class CarControl : MonoBehaviour {}
