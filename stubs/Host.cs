// Stand-in for the part of the Unity engine that runs a game, not Unity itself: the build list of
// scenes, the frame loop with its magic methods, Invoke and Destroy timers, the pointer and
// contacts. A host program (example/) registers the scenes, steps the frames and feeds the input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameLength = 1f / 30f;

		public static bool quit;

		/// <summary>
		/// What the camera's image effects drew in the last frame.
		/// </summary>
		public static string screen = "";

		internal static List<GameObject> objects = new List<GameObject>();

		internal static int loaded = -1;

		internal static int? next;

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();

		static readonly List<Tuple<float, MonoBehaviour, Action>> timers = new List<Tuple<float, MonoBehaviour, Action>>();

		/// <summary>
		/// Adds a scene to the build list; build creates its objects.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>
		/// Loads the first scene of the build list, as the game starts. A scene's scripts start as
		/// it loads, before its first frame.
		/// </summary>
		public static void Begin()
		{
			quit = false;
			Time.timeScale = 1f;
			Time.time = 0f;
			Load(0);
		}

		public static string SceneName(int index)
		{
			return index >= 0 && index < scenes.Count ? scenes[index].Key : null;
		}

		static void Load(int index)
		{
			foreach (GameObject obj in objects.ToList())
			{
				Kill(obj);
			}
			timers.Clear();
			screen = "";
			loaded = index;
			Debug.Show("scene", scenes[index].Key);
			scenes[index].Value();
			foreach (GameObject obj in objects)
			{
				obj.transform.home = obj.transform.position;
			}
			Starts();
		}

		internal static void Kill(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			obj.destroyed = true;
			if (gameObject != null)
			{
				objects.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
			}
		}

		internal static void Schedule(float delay, MonoBehaviour owner, Action action)
		{
			timers.Add(Tuple.Create(Time.time + delay, owner, action));
		}

		internal static void Wake(MonoBehaviour script)
		{
			script.awake = true;
			Call(script, "Awake");
			if (Runs(script))
			{
				Call(script, "OnEnable");
			}
		}

		internal static MethodInfo Method(object target, string name)
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>
		/// Calls a script's method, public or private, if it has one; an exception is logged, as
		/// Unity logs it, and the game goes on.
		/// </summary>
		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = Method(target, name);
			try
			{
				return method == null ? null : method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		static bool Runs(MonoBehaviour script)
		{
			return script && script.enabled && script.gameObject.activeSelf;
		}

		/// <summary>
		/// Awake (then OnEnable) and Start where due, for the scripts of active objects.
		/// </summary>
		static MonoBehaviour[] Starts()
		{
			MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour script in scripts.Where(s => !s.awake))
			{
				Wake(script);
			}
			foreach (MonoBehaviour script in scripts.Where(s => Runs(s) && !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			return scripts;
		}

		/// <summary>
		/// One frame: Awake and Start where due, Update, the timers, the image effects, then a
		/// pending scene load.
		/// </summary>
		public static void Frame()
		{
			Time.deltaTime = FrameLength * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] scripts = Starts();
			foreach (MonoBehaviour script in scripts.Where(Runs))
			{
				Call(script, "Update");
			}
			foreach (var timer in timers.Where(t => t.Item1 <= Time.time).OrderBy(t => t.Item1).ToList())
			{
				timers.Remove(timer);
				if (timer.Item2 == null || timer.Item2)
				{
					timer.Item3();
				}
			}
			RenderTexture image = new RenderTexture { name = "frame" };
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>().Where(s => Runs(s) && Method(s, "OnRenderImage") != null))
			{
				RenderTexture destination = new RenderTexture();
				Call(script, "OnRenderImage", image, destination);
				image = destination;
			}
			screen = image.name;
			Input.down = Input.up = false;
			Input.delta = new Vector3(0f, 0f);
			if (next != null)
			{
				int index = next.Value;
				next = null;
				Load(index);
			}
		}

		/// <summary>
		/// Whether the object has moved since its scene was built.
		/// </summary>
		public static bool Moved(Transform transform)
		{
			return transform.position.ToString() != transform.home.ToString();
		}

		/// <summary>
		/// A swipe: presses, moves the pointer by dx and dy over one frame, and releases.
		/// </summary>
		public static void Drag(float dx, float dy)
		{
			Input.down = true;
			Frame();
			Input.delta = new Vector3(dx, dy);
			Input.mousePosition = Input.mousePosition + Input.delta;
			Frame();
			Input.up = true;
			Frame();
		}

		/// <summary>
		/// A contact: each object's scripts get OnCollisionEnter and, where the other has a
		/// Collider, OnTriggerEnter.
		/// </summary>
		public static void Contact(GameObject a, GameObject b)
		{
			Touch(a, b);
			Touch(b, a);
		}

		static void Touch(GameObject touched, GameObject other)
		{
			foreach (MonoBehaviour script in touched.components.OfType<MonoBehaviour>().ToList())
			{
				Call(script, "OnCollisionEnter", new Collision { gameObject = other });
				if (other.GetComponent<Collider>())
				{
					Call(script, "OnTriggerEnter", other.GetComponent<Collider>());
				}
			}
		}
	}
}
