// Stand-in for the Unity engine: what src/ and the example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Unlike Unity, which clones the whole object with its components, this stub builds an
		/// empty GameObject that only reuses the name, and gives null when T is not GameObject.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
			=> new GameObject(original.name + "(Clone)") { transform = { position = position, rotation = rotation } } as T;
		/// <summary>
		/// Unity also accepts a component and keeps its GameObject; here any argument that is not a
		/// GameObject throws InvalidCastException.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}
	public class GameObject : Object
	{
		public static List<GameObject> all = new();
		internal List<Component> components = new();
		internal bool kept;
		public Transform transform;
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; all.Add(this); transform = AddComponent<Transform>(); }
		public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name.Split('/')[^1]);
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Unity sends OnEnable when an object is activated; this stub sends only OnDisable.
		/// </summary>
		public void SetActive(bool value) { if (activeSelf && !value) components.ForEach(c => c.Send("OnDisable")); activeSelf = value; }
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		internal void Send(string message) => GetType().GetMethod(message, Instance | Public | NonPublic)?.Invoke(this, null);
	}
	public class MonoBehaviour : Component
	{
		bool started;
		List<(string method, float at)> invokes = new();
		public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));
		public void CancelInvoke() => invokes.Clear();
		// Start once, then Update and the invokes due, within float rounding
		public static void Frame(float deltaTime)
		{
			Time.time += Time.deltaTime = deltaTime;
			foreach (var b in GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				if (!b.gameObject.activeSelf) continue;
				if (!b.started) { b.started = true; b.Send("Start"); }
				b.Send("Update");
				foreach (var due in b.invokes.Where(i => i.at <= Time.time + 1e-4f).ToList()) { b.invokes.Remove(due); b.Send(due.method); }
			}
		}
	}
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform Find(string name) => GameObject.all.Find(o => o.name == name)?.transform;
		public void LookAt(Vector3 worldPosition, Vector3 worldUp) => rotation = new Quaternion { forward = worldPosition - position, up = worldUp };
	}
	public struct Quaternion { public Vector3 forward, up; }
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	}
	/// <summary>
	/// Unity finds the main camera by the MainCamera tag; this stub goes by the name "Main Camera".
	/// </summary>
	public class Camera : Component { public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>(); }
	public class Texture : Object { }
	public class MeshRenderer : Component { public Material material = new(); }
	public class Material
	{
		Dictionary<string, float> floats = new();
		public Texture mainTexture;
		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats[name];
	}
	public static class Time { public static float deltaTime, time; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Resources
	{
		public static Object Load(string path)
		{
			var file = AppContext.BaseDirectory + "Resources/" + path;
			if (File.Exists(file + ".png")) return new Texture { name = path };
			if (!File.Exists(file + ".prefab")) return null;
			var prefab = new GameObject(path);
			GameObject.all.Remove(prefab); return prefab;
		}
	}
}
namespace UnityEngine.UI { }
namespace UnityEngine.EventSystems
{
	public class BaseEventData { }
	public class PointerEventData : BaseEventData { }
	public interface IPointerClickHandler { }
	public interface IPointerEnterHandler { }
	public interface IPointerExitHandler { }
}
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }
	public static class SceneManager
	{
		public static List<string> loaded = new();
		public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex.ToString(), LoadSceneMode.Single);
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single) { loaded.Clear(); GameObject.all.RemoveAll(o => !o.kept); }
			loaded.Add(sceneName);
		}
		public static void UnloadScene(string sceneName) => loaded.Remove(sceneName);
	}
}
