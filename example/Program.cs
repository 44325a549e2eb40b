// Does the engine's part: builds the scene a level would hold, then runs one frame for each collision named on the command line.
using System;
using UnityEngine;

public class Program {
	/// <summary>
	/// Empties the shared static scene first, so later Find calls by name get this build's objects;
	/// Start is called by hand because nothing here runs an engine loop.
	/// </summary>
	public static DamageCar BuildScene () {
		GameObject.scene.Clear();
		new GameObject("MAIN").AddComponent<MainControl>();
		GameObject car = new GameObject("car");
		car.transform.position = new Vector3 { x = 1, z = 2 };
		car.AddComponent<CarControl>();
		car.AddComponent<CarSound>();
		car.AddComponent<CarExternalInputRandom>();
		// Parented to the car, so GetComponentInChildren from the car reaches trigerCar.
		new GameObject("trigger").AddComponent<trigerCar>().transform.parent = car.transform;
		DamageCar damage = car.AddComponent<DamageCar>();
		damage.boom = new GameObject("boom");
		damage.Start();
		return damage;
	}
	
	public static void Main (string[] args) {
		// Set first, because the stub's AndroidJavaClass constructor throws on any other platform.
		Application.platform = RuntimePlatform.Android;
		DamageCar damage = BuildScene();
		MainControl main = (MainControl)GameObject.Find("MAIN").transform.GetComponent(typeof(MainControl));
		foreach (string tag in args) {
			// Each argument names and tags a fresh object that hits the car, then one Update runs;
			// Bullet Bullet prints lives 2 and 1.
			damage.OnCollisionEnter(new Collision { gameObject = new GameObject(tag) { tag = tag } });
			damage.Update();
			Console.WriteLine(tag + ": life " + damage.life + ", MAIN's count " + main.killedCars);
		}
		Console.WriteLine("online " + OSHookBridge.isOnline() + ", version " + OSHookBridge.getBundleVersion() + ", url " + OSHookBridge.GetUrl());
		OSHookBridge.TryToShowBanner();
		Console.WriteLine("banner open " + OSHookBridge.TryCheckBannerIsOpen());
		OSHookBridge.SendUnityMessage("MAIN", "killingCar", "");
		Console.WriteLine("after the message, MAIN's count " + main.killedCars);
	}
}
