/*
 * Empty component on the car; the wreck test expects it removed.
 */
using UnityEngine;

[System.Serializable]
public class CarExternalInputRandom : MonoBehaviour {}
