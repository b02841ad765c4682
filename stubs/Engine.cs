// Stand-in for the Unity engine's player loop: scenes by build index, frames at a fixed step,
// trigger contacts, input, coroutines and delayed destroys. Not Unity: the host (example/ or a
// test) registers a builder for each scene, loads one and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		// Waits and delays are met within this much game time, against float rounding.
		const float Slack = 0.0001f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<Contact> contacts = new List<Contact>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<object> pressed = new HashSet<object>(), down = new HashSet<object>();
		static bool building;
		static int frame;
		internal static int? pendingLevel;

		/// <summary>The build index of the running scene, -1 before the first load.</summary>
		public static int Level { get; private set; } = -1;
		public static bool QuitRequested { get; internal set; }
		/// <summary>False from a scene's load until its first frame.</summary>
		public static bool SceneStarted { get; private set; }
		public static IEnumerable<GameObject> Scene => objects;

		public static void Register(int index, Action build) => builders[index] = build;

		/// <summary>
		/// Destroys the running scene and builds scene index; Awake runs once all of its objects
		/// exist.
		/// </summary>
		public static void Load(int index)
		{
			Unload();
			Level = index;
			SceneStarted = false;
			Console.WriteLine("[scene " + index + " loaded]");
			building = true;
			try
			{
				builders[index]();
			}
			finally
			{
				building = false;
			}
			foreach (var go in objects.ToArray())
				AwakenTree(go);
		}

		/// <summary>
		/// Takes go and its children out of the running scene: they get no frames, only their
		/// clones do.
		/// </summary>
		public static void Prefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (Transform child in go.transform)
				Prefab(child.gameObject);
		}

		/// <summary>a's collider meets b's trigger: both get OnTriggerEnter2D, then OnTriggerStay2D.</summary>
		public static void Touch(Collider2D a, Collider2D b)
		{
			if (!contacts.Any(c => c.a == a && c.b == b))
				contacts.Add(new Contact { a = a, b = b });
		}

		/// <summary>A KeyCode or a button name, down during the next frame.</summary>
		public static void Press(object keyOrButton) => pressed.Add(keyOrButton);

		internal static bool IsDown(object keyOrButton) => down.Contains(keyOrButton);

		/// <summary>Runs frames for that many seconds of real time.</summary>
		public static void Run(float seconds)
		{
			for (var i = 0; i < Math.Round(seconds / Step) && !QuitRequested; i++)
				Frame();
		}

		/// <summary>
		/// One frame: bodies move, Start runs once for each new behaviour, trigger messages go out,
		/// the host's input (a UI event) is handled, then Update, coroutines, delayed destroys and a
		/// pending scene load.
		/// </summary>
		public static void Frame(Action input = null)
		{
			frame++;
			SceneStarted = true;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			(down, pressed) = (pressed, down);
			pressed.Clear();
			foreach (var body in Live<Rigidbody2D>())
				body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
			foreach (var behaviour in Live<MonoBehaviour>())
			{
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			Triggers();
			input?.Invoke();
			foreach (var behaviour in Live<MonoBehaviour>())
			{
				if (behaviour.started && Runs(behaviour))
					Call(behaviour, "Update");
			}
			Coroutines();
			foreach (var d in destroys.ToArray())
			{
				if (Time.time + Slack >= d.due)
				{
					destroys.Remove(d);
					Remove(d.obj);
				}
			}
			down.Clear();
			if (pendingLevel is int level)
				Load(level);
		}

		/// <summary>Clears the engine's state between tests: the engine is static.</summary>
		public static void Reset()
		{
			Unload();
			builders.Clear();
			pressed.Clear();
			Level = -1;
			QuitRequested = false;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		static void Unload()
		{
			foreach (var go in objects.ToArray())
				Remove(go);
			contacts.Clear();
			routines.Clear();
			destroys.Clear();
			pendingLevel = null;
		}

		internal static void Add(GameObject go) => objects.Add(go);

		internal static void ScheduleDestroy(Object obj, float due) => destroys.Add((obj, due));

		internal static void Awaken(Component component)
		{
			if (component is MonoBehaviour behaviour && !behaviour.awoken && !building
				&& !behaviour.gameObject.prefab && behaviour.gameObject.activeInHierarchy)
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
		}

		internal static void AwakenTree(GameObject go)
		{
			foreach (var component in go.components.ToArray())
				Awaken(component);
			foreach (Transform child in go.transform)
				AwakenTree(child.gameObject);
		}

		/// <summary>Runs the routine to its first yield at once; it ends with its object.</summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Advance(routine))
				routines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			var more = false;
			Guard(() => more = routine.body.MoveNext());
			routine.frame = frame;
			routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			return more;
		}

		static void Coroutines()
		{
			foreach (var routine in routines.ToArray())
			{
				if (routine.owner == null)
					routines.Remove(routine);
				else if (routine.frame < frame && Time.time + Slack >= routine.until && !Advance(routine))
					routines.Remove(routine);
			}
		}

		static void Triggers()
		{
			foreach (var contact in contacts.ToArray())
			{
				if (contact.a == null || contact.b == null)
					contacts.Remove(contact);
				else if (contact.a.gameObject.activeInHierarchy && contact.b.gameObject.activeInHierarchy)
				{
					var message = contact.entered ? "OnTriggerStay2D" : "OnTriggerEnter2D";
					contact.entered = true;
					Send(contact.a, contact.b, message);
					Send(contact.b, contact.a, message);
				}
			}
		}

		static void Send(Collider2D to, Collider2D other, string message)
		{
			foreach (var behaviour in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
				Call(behaviour, message, other);
		}

		static bool Runs(Behaviour behaviour) =>
			behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;

		static T[] Live<T>() => objects.ToArray().SelectMany(o => o.components.OfType<T>()).ToArray();

		static void Call(MonoBehaviour behaviour, string name, params object[] args)
		{
			var key = (behaviour.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
			{
				method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method != null && !behaviour.destroyed)
				Guard(() => method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null));
		}

		/// <summary>As in Unity, an exception in a script is logged and the frame goes on.</summary>
		static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
			}
		}

		static void Remove(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform)
					Remove(child.gameObject);
				go.transform.parent?.children.Remove(go.transform);
				objects.Remove(go);
				foreach (var component in go.components)
					component.destroyed = true;
			}
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
			obj.destroyed = true;
		}

		class Contact
		{
			public Collider2D a, b;
			public bool entered;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int frame;
		}
	}
}
