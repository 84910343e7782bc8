// A plain stand-in for the Unity engine, not the engine: only the members that the game's scripts
// and the host's part in play/ call, written from those callers.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		
		/// <summary>
		/// Makes a live clone of a GameObject, named "name(Clone)" with its tag, standing at position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.tag = ((GameObject)original).tag;
			clone.transform.localPosition = position;
			return clone;
		}
		
		public static void Destroy(Object obj) {
			GameObject.live.Remove(obj as GameObject);
		}
	}
	
	public class GameObject : Object {
		/// <summary>
		/// The live objects of the loaded level, in the order they were made.
		/// </summary>
		public static List<GameObject> live = new List<GameObject>();
		public string tag;
		public Transform transform = new Transform();
		List<MonoBehaviour> components = new List<MonoBehaviour>();
		
		public GameObject(string name) {
			this.name = name;
			live.Add(this);
		}
		
		public bool CompareTag(string tag) {
			return this.tag == tag;
		}
		
		public static GameObject Find(string name) {
			return live.Find(o => o.name == name);
		}
		
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		/// <summary>
		/// Calls the method of that name, private ones too, on each script of this object, as Unity
		/// calls Start, Update and OnCollisionEnter.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}
	
	public class MonoBehaviour : Object {
		public GameObject gameObject;
		public GUIText guiText = new GUIText();
		public AudioSource audio = new AudioSource();
		public Transform transform { get { return gameObject.transform; } }
	}
	
	public class Transform {
		public Vector3 localPosition;
	}
	
	public class GUIText {
		public string text;
	}
	
	public class AudioClip : Object {
	}
	
	public class AudioSource {
		/// <summary>
		/// Stands in for the speaker: writes "play <clip name>" on standard output.
		/// </summary>
		public void PlayOneShot(AudioClip clip) {
			System.Console.WriteLine("play " + clip.name);
		}
	}
	
	public class Collision {
		public GameObject gameObject;
	}
	
	public record struct Vector3(float x, float y, float z);
	
	public record struct Quaternion(float x, float y, float z, float w);
	
	public enum KeyCode { None, UpArrow, DownArrow, RightArrow, LeftArrow }
	
	public static class Time {
		public static float deltaTime;
	}
	
	/// <summary>
	/// The host sets the left mouse button and the key that is down for one frame.
	/// </summary>
	public static class Input {
		public static bool leftButtonDown;
		public static KeyCode keyDown;
		
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && leftButtonDown;
		}
		
		public static bool GetKeyDown(KeyCode key) {
			return key == keyDown;
		}
	}
	
	public static class Application {
		/// <summary>
		/// The level that LoadLevel asked for, which the host loads when the frame ends.
		/// </summary>
		public static string levelToLoad;
		
		public static void LoadLevel(string name) {
			levelToLoad = name;
		}
	}
	
	public static class Debug {
		/// <summary>
		/// Writes to standard error, since Unity's console is not the game's screen.
		/// </summary>
		public static void Log(object message) {
			System.Console.Error.WriteLine(message);
		}
	}
	
	public static class Random {
		static System.Random random = new System.Random();
		
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
}
