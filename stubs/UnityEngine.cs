// A plain stand-in for the Unity engine, the host that runs the harness: only the members that
// src/specs.cs and the example call. It loads no level data and reads no input device.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class MonoBehaviour : Object
	{
	}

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

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public class Transform
	{
		public Vector3 position { get; set; }
	}

	/// <summary>
	/// Every object made is in the scene and active.
	/// </summary>
	public class GameObject : Object
	{
		static List<GameObject> scene = new List<GameObject>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			scene.Add(this);
		}

		public string name { get; set; }

		public Transform transform { get; private set; }

		public static GameObject Find(string name)
		{
			return scene.Find(gameObject => gameObject.name == name);
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class Input
	{
		public static float GetAxis(string axisName)
		{
			return 0;
		}
	}

	/// <summary>
	/// LoadLevel keeps the scene as it is and records the index it was asked for.
	/// </summary>
	public class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
		}
	}
}
