// Stand-in for the Android ad SDK's Java class com.appsgeyser.sdk.AppsgeyserSDK, as OSHookBridge reaches it through AndroidJavaClass.
using System.Net;

namespace com.appsgeyser.sdk {
	public static class AppsgeyserSDK {
		public static bool online = true;
		public static string url = "http://localhost/";
		public static int bundleVersion = 1;
		public static string browserUrl, apiKey;
		public static bool bannerOpen;
		public static int escapeAlerts;
		
		public static bool isOnline () { return online; }
		public static string getURL () { return url; }
		public static void openBrowser (string link) { browserUrl = link; }
		public static string sendRequst (string link) { return new WebClient().DownloadString(link); }
		public static int getBundleVersion () { return bundleVersion; }
		public static bool sendApiKey (string key) { apiKey = key; return !string.IsNullOrEmpty(key); }
		public static string parseAppsgeyserBanner (string id, string msg) { return msg; }
		public static void makeBanner () { bannerOpen = true; }
		public static void makeBannerById (string id, string msg) { bannerOpen = true; }
		public static void closeFullScreenBanner () { bannerOpen = false; }
		public static bool appsgeyserBannerIsOpen () { return bannerOpen; }
		public static void escapeAlert () { escapeAlerts++; }
	}
}
