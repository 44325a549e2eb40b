// Stand-in for the Unity engine: only the members that the project calls, doing what Unity does with them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		
		/// <summary>
		/// Unlike Unity, which copies the original with its components and applies the rotation,
		/// this makes a bare object named original.name plus (Clone) at the position and ignores
		/// rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}
		
		/// <summary>
		/// Removes at once, whereas Unity destroys at the end of the current frame.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is Component component) component.gameObject.components.Remove(component);
			else GameObject.scene.Remove((GameObject)obj);
		}
	}
	
	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public string tag;
		public Transform transform;
		
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		
		public static GameObject Find (string name) {
			return scene.Find(o => o.name == name);
		}
		
		/// <summary>
		/// Unlike Unity, only public methods are found, and a missing receiver is skipped silently
		/// rather than logged as an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		
		public Component GetComponent (Type type) {
			return gameObject.components.Find(type.IsInstanceOfType);
		}
		
		public Component GetComponentInChildren (Type type) {
			return GetComponent(type) ?? transform.children.Select(child => child.GetComponentInChildren(type)).FirstOrDefault(found => found != null);
		}
	}
	
	public class Transform : Component {
		public Vector3 position;
		public List<Transform> children = new List<Transform>();
		Transform parentTransform;
		
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}
	
	public class Behaviour : Component {
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour {}
	
	public struct Vector3 {
		public float x, y, z;
	}
	
	public struct Quaternion {
		public static Quaternion identity;
	}
	
	public class Collision {
		public GameObject gameObject;
	}
	
	public static class Debug {
		public static void LogError (object message) {
			Console.Error.WriteLine(message);
		}
	}
	
	public enum RuntimePlatform { Android, LinuxPlayer }
	
	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}
	
	public class AndroidJavaClass {
		Type type;
		
		public AndroidJavaClass (string className) {
			if (Application.platform != RuntimePlatform.Android) throw new Exception("AndroidJavaClass works only on Android");
			type = Type.GetType(className, true);
		}
		
		public void CallStatic (string methodName, params object[] args) {
			CallStatic<object>(methodName, args);
		}
		
		public T CallStatic<T> (string methodName, params object[] args) {
			MethodInfo method = type.GetMethod(methodName) ?? throw new MissingMethodException(type.FullName, methodName);
			return (T)method.Invoke(null, args);
		}
	}
}
