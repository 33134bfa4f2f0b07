// A stand-in for the Unity engine, which is not on these machines: only what the scripts and their host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the few UnityEngine types the Pong scripts and the scene use, keeping input, time
	/// and quitting in static state that the scene sets.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Vector2
	{
		public float y;
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float half = angle * MathF.PI / 360;
			float sin = MathF.Sin(half);
			return new Quaternion { x = axis.x * sin, y = axis.y * sin, z = axis.z * sin, w = MathF.Cos(half) };
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 t = new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x) * 2;
			return v + t * q.w + new Vector3(q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}
	}

	public class GameObject
	{
		public string tag;
		public bool active = true;
		public Transform transform = new Transform();
		private readonly List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public bool active => gameObject.active;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			// Only prints "sound: " and the clip name to standard output, unlike Unity, which
			// plays the clip.
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public enum KeyCode
	{
		Escape,
		Menu
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static string keyDown;
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];

		/// <summary>
		/// True only when the name equals the scene's current input line, unlike Unity, which reads
		/// the keyboard.
		/// </summary>
		public static bool GetKeyDown(string name) => name == keyDown;

		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit()
		{
			quitting?.Invoke();
		}
	}
}
