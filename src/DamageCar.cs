using UnityEngine;

[System.Serializable]
public class DamageCar : MonoBehaviour {
	public int life = 3;
	public GameObject boom;
	
	public virtual void Start () {}
	
	public virtual void Update () {
		if (life == 0) {
			GameObject explosion = (GameObject)Instantiate(boom, transform.position, Quaternion.identity);
			// The explosion is parented to the car so it moves with the wreck.
			explosion.transform.parent = transform;
			((CarControl) GetComponent(typeof(CarControl))).enabled = false;
			((trigerCar) transform.GetComponentInChildren(typeof(trigerCar))).enabled = false;
			((CarSound) GetComponent(typeof(CarSound))).enabled = false;
			// Setting life below zero stops this block from running again next frame, and later
			// hits no longer cost a life.
			life = -1;
			GameObject.Find("MAIN").SendMessage("killingCar");
			Destroy(GetComponent(typeof(CarExternalInputRandom)));
		}
	}

	public virtual void OnCollisionEnter (Collision collision) {
		GameObject obj = collision.gameObject;
		// Only ground and bullet tags cost a life, and never below zero.
		if (life > 0 && (obj.tag == "hit_ground" || obj.tag == "Bullet")) {
			life--;
		}
	}
	
	public virtual void Main () {}
	
}
