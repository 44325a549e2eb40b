/*
 * Empty car component that a wreck leaves disabled, as the tests check.
 */
using UnityEngine;

[System.Serializable]
public class CarSound : MonoBehaviour {}
