// Stand-in for the Unity engine (namespace UnityEngine), which cannot be had outside Unity.
// It holds only the members the game's code calls, each doing the plain thing its name says:
// vectors add and scale, rotations rotate, components live on game objects, the log writes lines,
// and Resources.Load reads text assets from a folder on disk (Resources.RootPath).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	public enum iPhoneKeyboardType
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public static class Mathf
	{
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 one { get { return new Vector2(1, 1); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public Vector3 normalized
		{
			get
			{
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				return length > 1E-05f ? this * (1 / length) : new Vector3(0, 0, 0);
			}
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// degrees, applied z, then x, then y, as the engine does
		public static Quaternion Euler(Vector3 euler)
		{
			Quaternion qx = Axis(euler.x, 1, 0, 0);
			Quaternion qy = Axis(euler.y, 0, 1, 0);
			Quaternion qz = Axis(euler.z, 0, 0, 1);
			return qy * qx * qz;
		}

		private static Quaternion Axis(float degree, float ax, float ay, float az)
		{
			double half = degree * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public struct Rect
	{
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class SystemInfo
	{
		// the stand-in has no device: the host or a test names the model
		public static string deviceModel = "";
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// This stub also returns components of objects switched off by SetActiveRecursively, where
		/// Unity skips inactive objects.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.s_Objects)
			{
				Component component = go.GetComponent(type);
				if (component != null)
					return component;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
	}

	public class MonoBehaviour : Component
	{
		// runs the coroutine through to its end; a nested IEnumerator runs in its place
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
				if (routine.Current is IEnumerator)
					StartCoroutine((IEnumerator)routine.Current);
			}
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> s_Objects = new List<GameObject>();

		private List<Component> m_Components = new List<Component>();
		private bool m_bActive = true;

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			s_Objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return s_Objects.Find(go => go.name == name && go.m_bActive);
		}

		/// <summary>
		/// Unity calls a MonoBehaviour's Awake as it is added; this stub only creates and registers
		/// the component, so the caller runs Awake and Start itself.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			m_Components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(string type)
		{
			return m_Components.Find(c => c.GetType().Name == type);
		}

		internal Component GetComponent(Type type)
		{
			return m_Components.Find(c => type.IsInstanceOfType(c));
		}

		public void SetActiveRecursively(bool state)
		{
			m_bActive = state;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Camera : Component
	{
	}

	public class Material : Object
	{
		public Vector2 mainTextureScale = Vector2.one;
		public Vector2 mainTextureOffset;
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			colors = new Color[0];
			triangles = new int[0];
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// the folder that stands for the project's Resources folders
		public static string RootPath = "Resources";

		// a text asset named by its path without extension, matched without regard to case
		public static Object Load(string path)
		{
			// Any matching file is read as text whatever its kind, where Unity returns the asset
			// in its own type.
			string file = Find(RootPath, path.Replace('\\', '/').Split('/'), 0);
			if (file == null)
				return null;
			TextAsset asset = new TextAsset();
			asset.name = Path.GetFileNameWithoutExtension(file);
			asset.text = File.ReadAllText(file);
			return asset;
		}

		private static string Find(string folder, string[] parts, int index)
		{
			if (!Directory.Exists(folder))
				return null;
			if (index == parts.Length - 1)
			{
				foreach (string file in Directory.GetFiles(folder))
				{
					if (string.Equals(Path.GetFileNameWithoutExtension(file), parts[index], StringComparison.OrdinalIgnoreCase))
						return file;
				}
				return null;
			}
			foreach (string dir in Directory.GetDirectories(folder))
			{
				if (string.Equals(Path.GetFileName(dir), parts[index], StringComparison.OrdinalIgnoreCase))
					return Find(dir, parts, index + 1);
			}
			return null;
		}

		/// <summary>
		/// Does nothing here; Unity unloads assets that nothing references any longer.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored, so StartCoroutine here goes straight on past this, where Unity
		/// resumes the coroutine after that much time.
		/// </summary>
		public WaitForSeconds(float seconds)
		{
		}
	}

	public static class Caching
	{
		public static bool ready = true;
	}

	// loads a file:// address from disk at once
	public class WWW
	{
		public string error;
		public float progress;

		/// <summary>
		/// Here the version is ignored and only the file's existence is checked, with progress at 1
		/// at once; Unity downloads or caches the content in the background.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			WWW www = new WWW();
			string path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
			if (!File.Exists(path))
				www.error = "file not found: " + path;
			www.progress = 1;
			return www;
		}
	}
}
