// A plain stand-in for the Unity engine: what the scripts, start and tests call.
// Each collider is a flat horizontal ground at its object's height.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; public static Vector3 up => new(0, 1, 0); }
public struct Quaternion(float x, float y, float z, float w) { public float x = x, y = y, z = z, w = w; }
public class WaitForSeconds(float seconds) { internal float seconds = seconds; }
public struct Color { public static Color red; }
public struct Ray { }
public struct RaycastHit { public Vector3 point; public Collider collider; }
public class Collision { }
public class Collider : Component { }
public class TextMesh : Component { public string text = ""; }
public static class Time { public static float time; }

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
	public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
}

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new();
	public static int GetInt(string key) => ints.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => ints[key] = value;
}

public class GameObject
{
	static List<GameObject> all = new();
	List<Component> components = new();
	/// <summary>
	/// A new object's tag is null here, unlike Unity, where it starts as "Untagged".
	/// </summary>
	public string name, tag;
	public Transform transform;
	public bool activeSelf = true;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	public AudioSource audio => GetComponent<AudioSource>();
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Only an object's own flag counts, so children of an inactive parent still update and collide
	/// here, unlike Unity, which goes by activeInHierarchy.
	/// </summary>
	internal static T[] Active<T>() => all.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();

	public T AddComponent<T>() where T : Component, new()
	{
		components.Add(new T { gameObject = this });
		return (T)components.Last();
	}

	// Calls it, private or public, on each component.
	public void SendMessage(string methodName, object value) => components.ForEach(component => component.Call(methodName, value));
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();

	internal void Call(string methodName, params object[] args) =>
		GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation = new(0, 0, 0, 1);
	public Transform parent;

	// v + w t + q x t, with t = 2 (q x v).
	public Vector3 TransformDirection(Vector3 v)
	{
		Quaternion q = rotation;
		float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
		return new(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
	}
}

public class AudioSource : Component
{
	public bool isPlaying;

	public void Play()
	{
		// It stays true for good, unlike Unity, where isPlaying clears once the clip ends.
		isPlaying = true;
		Console.WriteLine("Audio plays on " + gameObject.name);
	}
}

public class MonoBehaviour : Component
{
	static Dictionary<IEnumerator, float> routines = new();
	bool started;

	// Runs to the next yield; a WaitForSeconds waits that long.
	public static void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext())
			routines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
		else
			routines.Remove(routine);
	}

	// The engine's loop: runs one frame.
	public static void RunFrame(float deltaTime)
	{
		Time.time += deltaTime;
		// Due coroutines resume before Update here, whereas Unity resumes them after all Update
		// calls.
		foreach (var routine in routines.Where(pair => pair.Value <= Time.time).ToArray())
			StartCoroutine(routine.Key);
		foreach (MonoBehaviour behaviour in GameObject.Active<MonoBehaviour>())
		{
			if (!behaviour.started)
				behaviour.Call("Start");
			behaviour.started = true;
			behaviour.Call("Update");
		}
	}
}

public static class Physics
{
	// The nearest collider within maxDistance along a unit direction.
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
	{
		hit = new RaycastHit();
		foreach (Collider collider in GameObject.Active<Collider>())
		{
			float height = collider.transform.position.y, distance = (height - origin.y) / direction.y;
			if (distance >= 0 && distance <= maxDistance)
			{
				maxDistance = distance;
				hit = new RaycastHit { collider = collider, point = new(origin.x + distance * direction.x, height, origin.z + distance * direction.z) };
			}
		}
		return hit.collider != null;
	}
}
