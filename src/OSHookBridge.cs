/*
 * Wraps static calls into Android Java classes through Unity's AndroidJavaClass, creating a new
 * class handle on each call. From the Unity side it checks connectivity, reads a URL and a bundle
 * version, sends requests, opens a browser and drives a full-screen banner and an escape alert. No
 * state is shared between methods. Some methods catch failures and return a fallback value
 * themselves. The Try-prefixed wrappers put a catch around the others and log only when running on
 * Android, while the remaining public methods let the Java call's exception reach the caller.
 */
using System;
using UnityEngine;

public class OSHookBridge
{
	public OSHookBridge()
	{
	}

	/// <summary>
	/// A failed Java call makes this report true, so callers treat an unreachable check as online,
	/// not offline.
	/// </summary>
	public static bool isOnline()
	{
		bool online;
		try
		{
			AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			online = sdk.CallStatic<bool>("isOnline", new object[0]);
		}
		catch (Exception)
		{
			Debug.LogError("cant check is online");
			online = true;
		}
		return online;
	}

	/// <summary>
	/// On failure null is returned, so callers can tell an error from a real address.
	/// </summary>
	public static string GetUrl()
	{
		string url;
		try
		{
			AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			url = sdk.CallStatic<string>("getURL", new object[0]);
		}
		catch (Exception)
		{
			Debug.LogError("dont get url");
			url = null;
		}
		return url;
	}

	/// <summary>
	/// Failures are caught and logged here, and nothing is returned, so callers cannot tell whether
	/// the browser opened.
	/// </summary>
	public static void OpenBrowser(string url)
	{
		try
		{
			AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			sdk.CallStatic("openBrowser", new object[] { url });
		}
		catch (Exception)
		{
			Debug.LogError("cant open browser intent");
		}
	}

	/// <summary>
	/// On failure null is returned, as TrySendRequst's fallback does.
	/// </summary>
	public static string SendRequst(string url)
	{
		string response;
		try
		{
			AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			response = sdk.CallStatic<string>("sendRequst", new object[] { url });
		}
		catch (Exception)
		{
			Debug.LogError("cant open browser intent");
			response = null;
		}
		return response;
	}

	/// <summary>
	/// -1 marks a failed call to the Java method.
	/// </summary>
	public static int getBundleVersion()
	{
		int version;
		try
		{
			AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			version = sdk.CallStatic<int>("getBundleVersion", new object[0]);
		}
		catch (Exception)
		{
			Debug.LogError("dont get url");
			version = -1;
		}
		return version;
	}

	/// <summary>
	/// Talks to a different Java class from the rest and has no catch, so any failure of the call,
	/// including off Android, throws to the caller.
	/// </summary>
	public static void SendUnityMessage(string objectName, string methodName, string parametrText)
	{
		AndroidJavaClass bridge = new AndroidJavaClass("com.appsgeyser.player.Bridge");
		bridge.CallStatic("SendUnityMessage", new object[] { objectName, methodName, parametrText });
	}

	/// <summary>
	/// No catch: the Java method's bool is returned as is, and a failed call throws.
	/// </summary>
	public static bool SendApiKey(string apiKey)
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		return sdk.CallStatic<bool>("sendApiKey", new object[] { apiKey });
	}

	/// <summary>
	/// Passes id and msg to the Java parser and returns its string unchanged. There is no catch, so
	/// a failure throws.
	/// </summary>
	public static string GetBanner(string id, string msg)
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		return sdk.CallStatic<string>("parseAppsgeyserBanner", new object[] { id, msg });
	}

	/// <summary>
	/// Private and unguarded; reached through the parameterless TryToShowBanner, which catches.
	/// </summary>
	private static void ShowFullScreenBanner()
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		sdk.CallStatic("makeBanner", new object[0]);
	}

	/// <summary>
	/// Public and unguarded; TryEscapeAlert is the form that catches.
	/// </summary>
	public static void EscapeAlert()
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		sdk.CallStatic("escapeAlert", new object[0]);
	}

	/// <summary>
	/// Reached through TryCheckBannerIsOpen, which turns a failure into false.
	/// </summary>
	private static bool BannerIsOpen()
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		return sdk.CallStatic<bool>("appsgeyserBannerIsOpen", new object[0]);
	}

	/// <summary>
	/// Unlike the parameterless overload, this calls a Java method that takes the id and msg.
	/// </summary>
	private static void ShowFullScreenBanner(string id, string msg)
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		sdk.CallStatic("makeBannerById", new object[] { id, msg });
	}

	private static void CloseFullScreenBanner()
	{
		AndroidJavaClass sdk = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		sdk.CallStatic("closeFullScreenBanner", new object[0]);
	}

	public static void TryCloseFullScreenBanner()
	{
		try
		{
			CloseFullScreenBanner();
		}
		catch
		{
			// The exception is always swallowed. Only the log depends on the platform, so off
			// Android a failure passes silently.
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("CloseFullScreenBanner() failed");
			}
		}
	}

	public static void TryToShowBanner()
	{
		try
		{
			ShowFullScreenBanner();
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("ShowFullScreenBanner failed");
			}
		}
	}

	public static void TryToShowBanner(string id, string msg)
	{
		try
		{
			ShowFullScreenBanner(id, msg);
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("ShowFullScreenBanner failed");
			}
		}
	}

	public static void TryEscapeAlert()
	{
		try
		{
			EscapeAlert();
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("fail escape alert");
			}
		}
	}

	public static bool TryCheckBannerIsOpen()
	{
		bool isOpen;
		try
		{
			isOpen = BannerIsOpen();
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("fail check is open banner");
			}
			// A failed check reads as closed.
			isOpen = false;
		}
		return isOpen;
	}

	/// <summary>
	/// SendRequst already catches, so this usually returns its result, which is null on failure.
	/// </summary>
	public static string TrySendRequst(string url)
	{
		string response;
		try
		{
			response = SendRequst(url);
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("fail send requst");
			}
			response = null;
		}
		return response;
	}

	/// <summary>
	/// OpenBrowser already catches its own call, so this outer catch only sees what escapes that
	/// handler.
	/// </summary>
	public static void TryOpenBrowser(string url)
	{
		try
		{
			OpenBrowser(url);
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("fail open browser");
			}
		}
	}
}
