// Stand-in for the Unity engine, the host of this game, which can't run here. It holds only the
// members that the project calls, keeps one scene of objects in memory, draws nothing and has no
// clock. The host's part (loading a scene, calling Awake, Start and Update) is played by example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool (Object exists) {
			return exists != null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine(message);
		}

		// No clock: the routine runs through at once, its waits included.
		public void StartCoroutine (IEnumerator routine) {
			while(routine.MoveNext()) {
			}
		}
	}

	public class GameObject : Object {
		// The objects of the loaded scene. Application.LoadLevel drops them.
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		// What iTween.FadeTo sets: the stand-in keeps one alpha an object instead of its materials.
		public float alpha = 1;
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public static GameObject Find (string name) {
			return scene.Find(found => found.name == name && found.activeSelf);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		// Calls the method of that name, private ones included, on each component that has one.
		public void SendMessage (string methodName) {
			foreach(Component component in components.ToArray()) {
				Call(component, methodName);
			}
		}

		static void Call (Component component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method != null) {
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Transform {
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Camera : Component {
		// Nothing is projected: the ray keeps the screen point that it was cast from.
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = position };
		}
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public class Collider : Component {
		// Where the host puts this collider on the screen.
		public Vector3 screenPoint;
	}

	public class Physics {
		// Hits the active object whose collider stands at the ray's screen point.
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			foreach(GameObject found in GameObject.scene) {
				foreach(Component component in found.components) {
					if(found.activeSelf && component is Collider collider && collider.screenPoint.x == ray.origin.x && collider.screenPoint.y == ray.origin.y) {
						hit.collider = collider;
						return true;
					}
				}
			}
			return false;
		}
	}

	public class Input {
		// Both set by the host for the frame of a click.
		public static Vector3 mousePosition;
		public static bool leftButtonDown;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && leftButtonDown;
		}
	}

	// Kept in memory for the run.
	public class PlayerPrefs {
		static Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt (string key) {
			return saved.GetValueOrDefault(key) is int value ? value : 0;
		}

		public static void SetInt (string key, int value) {
			saved[key] = value;
		}

		public static string GetString (string key) {
			return GetString(key, "");
		}

		public static string GetString (string key, string defaultValue) {
			return saved.GetValueOrDefault(key) as string ?? defaultValue;
		}

		public static void SetString (string key, string value) {
			saved[key] = value;
		}

		public static void DeleteAll () {
			saved.Clear();
		}
	}

	public class Application {
		public static string loadedLevelName { get; private set; }

		// Drops the previous scene's objects; the host then lays out the new scene's.
		public static void LoadLevel (string name) {
			Console.WriteLine("LoadLevel: " + name);
			loadedLevelName = name;
			GameObject.scene.Clear();
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}
}
