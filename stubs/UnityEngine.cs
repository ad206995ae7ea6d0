// Stand-in for the Unity engine, not Unity itself: only the types and members that the game's
// scripts, the added classes and the example call, kept plain. There is no rendering, physics or
// audio; what a player would see or hear is printed as one tagged line. Host.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static void Destroy(Object obj, float t)
		{
			Host.Schedule(t, null, () => Host.Kill(obj));
		}

		/// <summary>
		/// Active objects, or the components of active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Host.objects.Where(g => g.activeSelf).SelectMany(g => new Object[] { g }.Concat(g.components)).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform;

		internal List<Component> components = new List<Component>();

		bool active = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach (Type type in components.Where(c => c != typeof(RectTransform)))
			{
				AddComponent(type);
			}
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>
		/// Only the flag changes: unlike Unity, which calls OnEnable or OnDisable on the object's
		/// scripts, no script is told.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type type)
		{
			// The new component's Awake is not called here, unlike Unity, which runs Awake during
			// AddComponent; the host calls it at the next scene load or frame.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string name)
		{
			// Only an exact match on the name; unlike Unity, a path with slashes is not walked.
			return FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never defined gives an empty array here, and FindGameObjectWithTag
			// null, unlike Unity, which throws.
			return FindObjectsOfType<GameObject>().Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Toggling enabled calls no OnEnable or OnDisable, as Unity would; it only decides whether
		/// the host runs the script.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake;

		internal bool started;

		public void Invoke(string methodName, float time)
		{
			if (Host.Method(this, methodName) == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Host.Schedule(time, this, () => Host.Call(this, methodName));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		internal Vector3 home;

		/// <summary>
		/// There is no parent hierarchy, so the local position is the world position; in Unity it
		/// is relative to the parent.
		/// </summary>
		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude > 0f)
			{
				rotation = Quaternion.Euler(-MathF.Asin(d.y / d.magnitude) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0f);
			}
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public Vector2 pivot = new Vector2(0.5f, 0.5f);

		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			float x0 = -pivot.x * sizeDelta.x, y0 = -pivot.y * sizeDelta.y;
			fourCornersArray[0] = new Vector3(x0, y0, 0f);
			fourCornersArray[1] = new Vector3(x0, y0 + sizeDelta.y, 0f);
			fourCornersArray[2] = new Vector3(x0 + sizeDelta.x, y0 + sizeDelta.y, 0f);
			fourCornersArray[3] = new Vector3(x0 + sizeDelta.x, y0, 0f);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public static Vector3 right
		{
			get { return new Vector3(1f, 0f, 0f); }
		}

		public float magnitude
		{
			get { return MathF.Sqrt(x * x + y * y + z * z); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		internal static Vector3 From(Numerics.Vector3 v)
		{
			return new Vector3(v.X, v.Y, v.Z);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Quaternion
	{
		Numerics.Quaternion q;

		public static Quaternion identity
		{
			get { return new Quaternion { q = Numerics.Quaternion.Identity }; }
		}

		/// <summary>
		/// Unity's order: z, then x, then y, in degrees.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { q = Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };
		}

		public Vector3 eulerAngles
		{
			get
			{
				float x = MathF.Asin(Math.Clamp(2f * (q.W * q.X - q.Y * q.Z), -1f, 1f));
				float y = MathF.Atan2(2f * (q.W * q.Y + q.X * q.Z), 1f - 2f * (q.X * q.X + q.Y * q.Y));
				float z = MathF.Atan2(2f * (q.W * q.Z + q.X * q.Y), 1f - 2f * (q.X * q.X + q.Z * q.Z));
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
		}

		static float Degrees(float radians)
		{
			return (radians * Mathf.Rad2Deg + 360f) % 360f;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion { q = a.q * b.q };
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return Vector3.From(Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation.q));
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		public const float Rad2Deg = 180f / MathF.PI;

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// Leaves out max, as Unity's int form does.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
				{
					v = new Vector3(Next(), Next(), Next());
				}
				while (v.magnitude > 1f);
				return v;
			}
		}

		static float Next()
		{
			return (float)random.NextDouble() * 2f - 1f;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime;

		public static float time;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		static T Get<T>(string key, T missing)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is T ? (T)value : missing;
		}

		public static int GetInt(string key)
		{
			return Get(key, 0);
		}

		public static float GetFloat(string key)
		{
			return Get(key, 0f);
		}

		public static string GetString(string key)
		{
			return Get(key, "");
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	/// <summary>
	/// The host's pointer: Host.Drag sets these for one frame each.
	/// </summary>
	public static class Input
	{
		internal static bool down, up;

		internal static Vector3 delta;

		public static Vector3 mousePosition
		{
			get;
			internal set;
		}

		public static float GetAxis(string axisName)
		{
			// The frame's raw pointer movement, where Unity scales it by the axis sensitivity; any
			// other axis name reads 0, where Unity throws for an axis that is not set up.
			return axisName == "Mouse X" ? delta.x : axisName == "Mouse Y" ? delta.y : 0f;
		}

		public static bool GetMouseButtonDown(int button)
		{
			// The button argument is ignored: every button reports the host's one pointer.
			return down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return up;
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			// Always a new shader named as asked; Unity returns null for a shader it cannot find.
			return new Shader { name = name };
		}
	}

	/// <summary>
	/// Keeps the values set on it and shows them with its name.
	/// </summary>
	public class Material : Object
	{
		readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();

		public Material(Shader shader)
		{
			name = shader.name;
		}

		public Material(Material source)
		{
			name = source.name + " (Instance)";
			values = new SortedDictionary<string, string>(source.values);
		}

		public void SetTextureOffset(string name, Vector2 value)
		{
			values[name + " offset"] = value.ToString();
		}

		public void SetFloat(string name, float value)
		{
			values[name] = value.ToString("0.##");
		}

		public void SetVector(string name, Vector3 value)
		{
			values[name] = value.ToString();
		}

		public override string ToString()
		{
			return values.Count == 0 ? name : name + " {" + string.Join(", ", values.Select(v => v.Key + " " + v.Value)) + "}";
		}
	}

	/// <summary>
	/// Its name describes what was drawn into it.
	/// </summary>
	public class RenderTexture : Object
	{
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
		{
			dest.name = source.name + " > " + mat;
		}
	}

	public class Renderer : Component
	{
		Material[] shared = new Material[0];

		bool instanced;

		public Material[] materials
		{
			// Copies only the array: unlike Unity, which hands back instanced copies of each
			// material, the getter returns the same Material objects.
			get { return (Material[])shared.Clone(); }
			set { shared = (Material[])value.Clone(); }
		}

		/// <summary>
		/// The renderer's own copy of its first material, made on first use.
		/// </summary>
		public Material material
		{
			get
			{
				if (!instanced)
				{
					shared[0] = new Material(shared[0]);
					instanced = true;
				}
				return shared[0];
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		/// <summary>
		/// Prints even for a disabled source, which Unity would not play.
		/// </summary>
		public void Play()
		{
			Debug.Show("sound", gameObject.name + " at volume " + volume.ToString("0.##"));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Animation : Behaviour
	{
		public void Play(string animation)
		{
			Debug.Show("animation", gameObject.name + " plays " + animation);
		}
	}

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value)
		{
			Debug.Show("animation", gameObject.name + " sets " + name + " " + value);
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index)
		{
			Debug.Show("quality", index.ToString());
		}
	}

	public static class Application
	{
		public static int loadedLevel
		{
			get { return Host.loaded; }
		}

		public static string loadedLevelName
		{
			get { return Host.SceneName(Host.loaded); }
		}

		public static void LoadLevel(int index)
		{
			Host.next = index;
		}

		/// <summary>
		/// Matches without regard to case; loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			for (int i = 0; Host.SceneName(i) != null; i++)
			{
				if (string.Equals(Host.SceneName(i), name, StringComparison.OrdinalIgnoreCase))
				{
					LoadLevel(i);
					return;
				}
			}
			Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void OpenURL(string url)
		{
			Debug.Show("url", url);
		}

		public static void Quit()
		{
			Debug.Show("quit", "");
			Host.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Show("log", "" + message);
		}

		public static void LogError(object message)
		{
			Show("error", "" + message);
		}

		internal static void Show(string tag, string text)
		{
			Console.WriteLine("[" + tag + "] " + text);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored: unlike Unity, adding the script adds no component.
		/// </summary>
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
}
