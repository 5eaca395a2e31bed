// Stand-in for the Unity engine's value types and static services that src/ calls: vectors,
// rotations, colours, maths, random numbers, the screen, logging, saved preferences, resources
// and the Android bridge (with the ad SDKs behind it), which prints each call and returns the
// type's default.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	/// <summary>A rotation, kept as the Euler angles it was made from.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion();

		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);

		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Screen
	{
		public static int width { get; private set; } = 640;

		public static int height { get; private set; } = 960;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
	}

	/// <summary>Kept in memory and in PlayerPrefs.txt in the working directory, a key=value line each.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get {
				if (values == null) {
					values = File.Exists(FileName)
						? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(FileName);
		}

		/// <summary>Reads the file again, as a new launch of the player does.</summary>
		public static void Reload() => values = null;
	}

	/// <summary>
	/// Finds files under Resources/ beside the program: a .json or .txt is a TextAsset, an empty
	/// .prefab a GameObject (kept out of the scene), an empty .mat a Material. Each loads once.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) => Load(path, typeof(Object));

		public static Object Load(string path, Type type)
		{
			if (loaded.TryGetValue(path, out Object asset)) {
				return asset;
			}
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) {
				return null;
			}
			string name = Path.GetFileName(path);
			switch (Path.GetExtension(file)) {
			case ".prefab":
				asset = new GameObject(name, false);
				break;
			case ".mat":
				asset = new Material { name = name };
				break;
			default:
				asset = new TextAsset { name = name, text = File.ReadAllText(file) };
				break;
			}
			loaded[path] = asset;
			return asset;
		}
	}

	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args) => Engine.Print("android " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");

		public T CallStatic<T>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return default;
		}

		public T GetStatic<T>(string fieldName) => default;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Named by a using of src/; nothing in it is called.</summary>
	public static class SceneManager
	{
	}
}
