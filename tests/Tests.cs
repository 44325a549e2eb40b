/*
 * Checks with xUnit that the car loses lives and wrecks as expected, and that the OSHookBridge
 * calls reach the SDK's static fields on Android and either fall back or throw elsewhere. xUnit
 * makes a new Tests for each test, so the constructor and Dispose set and restore the platform
 * around each one. Static state carries over between tests, so scene tests begin with
 * Program.BuildScene, which empties the scene, and SDK tests set up or measure what they check
 * first.
 */
using System;
using System.IO;
using com.appsgeyser.sdk;
using UnityEngine;
using Xunit;

public class Tests : IDisposable {
	/// <summary>
	/// Initialisers run before the constructor body, so this holds the platform from before the
	/// switch to Android.
	/// </summary>
	RuntimePlatform platform = Application.platform;
	
	public Tests () {
		Application.platform = RuntimePlatform.Android;
	}
	
	public void Dispose () {
		Application.platform = platform;
	}
	
	static int Killed () {
		// Find returns the first MAIN in the shared scene, so this needs BuildScene's cleared
		// scene.
		return ((MainControl)GameObject.Find("MAIN").transform.GetComponent(typeof(MainControl))).killedCars;
	}
	
	static void Hit (DamageCar damage, string tag) {
		damage.OnCollisionEnter(new Collision { gameObject = new GameObject(tag) { tag = tag } });
	}
	
	[Fact]
	public void OnlyGroundAndBulletHitsCostALife () {
		// tree leaves the starting 3 lives; hit_ground and Bullet take one each, 3 to 1.
		DamageCar damage = Program.BuildScene();
		Hit(damage, "tree");
		Assert.Equal(3, damage.life);
		Hit(damage, "hit_ground");
		Hit(damage, "Bullet");
		Assert.Equal(1, damage.life);
	}
	
	[Fact]
	public void AtNoLivesOneUpdateWrecksTheCarOnce () {
		DamageCar damage = Program.BuildScene();
		// Updates run at lives 3, 2 and 1 without a wreck; three bullets reach 0, and the one
		// after the loop reaches -1.
		for (int i = 0; i < 3; i++) {
			damage.Update();
			Assert.Equal(0, Killed());
			Hit(damage, "Bullet");
		}
		Hit(damage, "Bullet");
		damage.Update();
		// Instantiate names the copy boom(Clone), and the cleared scene makes this copy the only
		// match.
		Transform boom = GameObject.Find("boom(Clone)").transform;
		Assert.Equal(damage.transform, boom.parent);
		Assert.Equal(damage.transform.position, boom.position);
		Assert.False(((CarControl)damage.GetComponent(typeof(CarControl))).enabled);
		Assert.False(((trigerCar)damage.GetComponentInChildren(typeof(trigerCar))).enabled);
		Assert.False(((CarSound)damage.GetComponent(typeof(CarSound))).enabled);
		Assert.Null(damage.GetComponent(typeof(CarExternalInputRandom)));
		Assert.Equal(-1, damage.life);
		Assert.Equal(1, Killed());
		// A later hit and Update must neither count a second kill nor add a second boom.
		Hit(damage, "hit_ground");
		damage.Update();
		Assert.Equal(1, Killed());
		Assert.Single(damage.transform.children, t => t.gameObject.name == "boom(Clone)");
	}
	
	[Fact]
	public void IsOnlineAsksTheDevice () {
		AppsgeyserSDK.online = false;
		Assert.False(OSHookBridge.isOnline());
	}
	
	[Fact]
	public void GetUrlAndBundleVersionComeFromTheDevice () {
		AppsgeyserSDK.url = "http://localhost/app";
		AppsgeyserSDK.bundleVersion = 7;
		Assert.Equal("http://localhost/app", OSHookBridge.GetUrl());
		Assert.Equal(7, OSHookBridge.getBundleVersion());
	}
	
	[Fact]
	public void OpenBrowserHandsTheUrlOn () {
		OSHookBridge.OpenBrowser("http://localhost/a");
		Assert.Equal("http://localhost/a", AppsgeyserSDK.browserUrl);
		OSHookBridge.TryOpenBrowser("http://localhost/b");
		Assert.Equal("http://localhost/b", AppsgeyserSDK.browserUrl);
	}
	
	[Fact]
	public void SendRequstReturnsTheBody () {
		// A file: URI lets the SDK's WebClient return the body with no server.
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "body");
		string url = new Uri(file).AbsoluteUri;
		Assert.Equal("body", OSHookBridge.SendRequst(url));
		Assert.Equal("body", OSHookBridge.TrySendRequst(url));
		File.Delete(file);
	}
	
	[Fact]
	public void SendUnityMessageReachesTheGameObject () {
		Program.BuildScene();
		OSHookBridge.SendUnityMessage("MAIN", "killingCar", "");
		Assert.Equal(1, Killed());
	}
	
	[Fact]
	public void SendApiKeyAcceptsOnlyAKey () {
		Assert.True(OSHookBridge.SendApiKey("key"));
		Assert.Equal("key", AppsgeyserSDK.apiKey);
		Assert.False(OSHookBridge.SendApiKey(""));
	}
	
	[Fact]
	public void GetBannerParsesTheMessage () {
		Assert.Equal("msg", OSHookBridge.GetBanner("id", "msg"));
	}
	
	[Fact]
	public void BannersOpenAndClose () {
		OSHookBridge.TryToShowBanner();
		Assert.True(OSHookBridge.TryCheckBannerIsOpen());
		OSHookBridge.TryCloseFullScreenBanner();
		Assert.False(OSHookBridge.TryCheckBannerIsOpen());
		OSHookBridge.TryToShowBanner("id", "msg");
		Assert.True(OSHookBridge.TryCheckBannerIsOpen());
	}
	
	[Fact]
	public void EscapeAlertShowsTheAlert () {
		// The counter grows across tests, so the check is relative to its starting value.
		int alerts = AppsgeyserSDK.escapeAlerts;
		OSHookBridge.EscapeAlert();
		OSHookBridge.TryEscapeAlert();
		Assert.Equal(alerts + 2, AppsgeyserSDK.escapeAlerts);
	}
	
	[Fact]
	public void OffAndroidTheBridgeFallsBack () {
		// Off Android the AndroidJavaClass constructor throws; the asserts below fix each bridge
		// method's answer there.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.True(OSHookBridge.isOnline());
		Assert.Null(OSHookBridge.GetUrl());
		Assert.Null(OSHookBridge.TrySendRequst("http://localhost/"));
		Assert.Equal(-1, OSHookBridge.getBundleVersion());
		TextWriter error = Console.Error;
		StringWriter written = new StringWriter();
		// Debug.LogError writes to Console.Error, so the capture shows the Try calls fail
		// silently; finally restores the stream.
		Console.SetError(written);
		try {
			Assert.False(OSHookBridge.TryCheckBannerIsOpen());
			OSHookBridge.TryToShowBanner();
			OSHookBridge.TryToShowBanner("id", "msg");
			OSHookBridge.TryCloseFullScreenBanner();
			OSHookBridge.TryEscapeAlert();
		} finally {
			Console.SetError(error);
		}
		Assert.Empty(written.ToString());
		Assert.ThrowsAny<Exception>(() => OSHookBridge.SendApiKey("key"));
		Assert.ThrowsAny<Exception>(() => OSHookBridge.SendUnityMessage("MAIN", "killingCar", ""));
		Assert.ThrowsAny<Exception>(() => OSHookBridge.GetBanner("id", "msg"));
	}
}
