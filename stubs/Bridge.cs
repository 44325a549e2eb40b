// Stand-in for the Unity player's Java class com.appsgeyser.player.Bridge, which hands a message from Android to a game object.
using UnityEngine;

namespace com.appsgeyser.player {
	public static class Bridge {
		public static void SendUnityMessage (string objectName, string methodName, string parametrText) {
			GameObject.Find(objectName).SendMessage(methodName, parametrText);
		}
	}
}
