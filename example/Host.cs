// The host's commands: what Unity's player, input and UI do for the game, said one a line. The
// commands that act (click, type, slide, press, touch, move) each run one frame, in which the
// act lands as a click or a key does in Unity.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one text line into engine calls: the first word picks the command, later words name scene
/// objects or give numbers, and any ArgumentException from a helper becomes an "error:" line
/// instead of leaving Run.
/// </summary>
public class Host
{
	/// <summary>Runs one command; a scene that it loaded gets its first frame at once.</summary>
	public void Run(string line)
	{
		// Empty entries are dropped, so runs of spaces act as one, and a blank line gives no words
		// and returns before any frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			switch (words[0])
			{
				case "wait":
					// Engine.Run turns seconds into frames of 0.02: wait 1 runs 50 frames, wait
					// 0.01 rounds to none, and a quit ends the run early.
					Engine.Run(Number(words, 1));
					break;
				case "click":
					Click(Find(words, 1), Word(words, 2));
					break;
				case "type":
					// The text is every word after the field's name, joined again by single
					// spaces; with no words the field is cleared.
					TypeInto(Find(words, 1), string.Join(" ", words.Skip(2)));
					break;
				case "slide":
					// The slider and the number are resolved before the frame, so a bad name or
					// value throws without running one; the value is set in the frame's input
					// step, before Update.
					var slider = Get<Slider>(Find(words, 1));
					var value = Number(words, 2);
					Engine.Frame(() => slider.value = value);
					break;
				case "press":
					// A word that parses as a KeyCode, such as V or Alpha1, is pressed as that key
					// and any other word as a button name; it is down only during the frame run
					// next.
					Engine.Press(Enum.TryParse<KeyCode>(Word(words, 1), out var key) ? key : words[1]);
					Engine.Frame();
					break;
				case "touch":
					// Both objects need a Collider2D; the first frame sends OnTriggerEnter2D to
					// both sides, and each later frame sends OnTriggerStay2D while both are
					// active.
					Engine.Touch(Get<Collider2D>(Find(words, 1)), Get<Collider2D>(Find(words, 2)));
					Engine.Frame();
					break;
				case "move":
					var moved = Find(words, 1).transform;
					var to = new Vector3(Number(words, 2), Number(words, 3), moved.position.z);
					Engine.Frame(() => moved.position = to);
					break;
				case "show":
					Show(Find(words, 1));
					break;
				case "list":
					// Only root objects are taken here; List walks each one's children.
					foreach (var go in Engine.Scene.Where(o => o.transform.parent == null).ToArray())
						List(go, 0);
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.All)
						Console.WriteLine(pref.Key + " = " + pref.Value);
					break;
				case "state":
					Console.WriteLine("scene " + Engine.Level + ", timeScale " + Time.timeScale + ", volume " + Format(AudioListener.volume));
					break;
				default:
					throw new ArgumentException("unknown command " + words[0] + " (wait, click, type, slide, press, touch, move, show, list, prefs, state)");
			}
		}
		catch (ArgumentException e)
		{
			// Only ArgumentException is caught, and the scene check below still runs after an
			// error.
			Console.WriteLine("error: " + e.Message);
		}
		// A frame that ended by loading a scene leaves SceneStarted false, so that scene gets its
		// first frame here; after wait 0, show or list an already started scene is left alone.
		if (!Engine.SceneStarted)
			Engine.Frame();
	}

	/// <summary>A UI button: calls that public method on the component of go that has it.</summary>
	static void Click(GameObject go, string method)
	{
		// Components are tried in order, and the first with a public, parameterless instance
		// method of that name wins; the call runs in the frame's input step.
		var target = go.GetComponents<MonoBehaviour>()
			.Select(c => (c, m: c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes)))
			.FirstOrDefault(p => p.m != null);
		if (target.m == null)
			throw new ArgumentException(go.name + " has no button method " + method);
		Engine.Frame(() => target.m.Invoke(target.c, null));
	}

	/// <summary>
	/// Typing into an input field: its Text child gets the text, and its Placeholder child is
	/// hidden while the text is not empty, as Unity's InputField does.
	/// </summary>
	static void TypeInto(GameObject field, string text)
	{
		// Both children are looked up before the frame, so a field without them fails and no frame
		// runs.
		var typed = Get<Text>(Child(field, "Text"));
		var placeholder = Get<Text>(Child(field, "Placeholder"));
		Engine.Frame(() =>
		{
			typed.text = text;
			placeholder.enabled = text.Length == 0;
		});
	}

	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + ": " + Activity(go) + ", at " + go.transform.position);
		foreach (var component in go.GetComponents<Component>().Skip(1))
		{
			var type = component.GetType();
			// Public fields except name, then public properties declared on a Component subclass;
			// properties declared on Component itself are left out.
			var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => f.Name != "name")
				.Select(f => f.Name + "=" + Format(f.GetValue(component)))
				.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.DeclaringType.IsSubclassOf(typeof(Component)))
					.Select(p => p.Name + "=" + Format(p.GetValue(component))));
			Console.WriteLine("  " + type.Name + " " + string.Join(" ", values));
		}
	}

	static void List(GameObject go, int depth)
	{
		Console.WriteLine(new string(' ', 2 * depth) + go.name + " (" + Activity(go) + ")");
		foreach (Transform child in go.transform)
			List(child.gameObject, depth + 1);
	}

	/// <summary>
	/// "hidden by its parent" means the object is set active but an ancestor is not.
	/// </summary>
	static string Activity(GameObject go) =>
		go.activeInHierarchy ? "active" : go.activeSelf ? "hidden by its parent" : "inactive";

	/// <summary>
	/// Cases are tried in order: string and IDictionary come before IEnumerable because both are
	/// enumerable too; an Animator's parameters print as {Grounded: True}, and 0.5f as 0.5.
	/// </summary>
	static string Format(object value) => value switch
	{
		null => "null",
		UnityEngine.Object o when o == null => "destroyed",
		GameObject go => go.name,
		Component c => c.gameObject.name,
		Sprite s => "sprite " + Format(s.bounds.size.x) + "x" + Format(s.bounds.size.y),
		float f => f.ToString("0.##", CultureInfo.InvariantCulture),
		string s => "\"" + s + "\"",
		IDictionary d => "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + ": " + Format(d[k]))) + "}",
		IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
		_ => Convert.ToString(value, CultureInfo.InvariantCulture)
	};

	static GameObject Find(string[] words, int at)
	{
		var name = Word(words, at);
		// The first object in scene order with that exact name wins; prefabs are out of the scene
		// and cannot be found.
		return Engine.Scene.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
	}

	static GameObject Child(GameObject go, string name) =>
		go.transform.Cast<Transform>().FirstOrDefault(t => t.gameObject.name == name)?.gameObject
			?? throw new ArgumentException(go.name + " is not an input field");

	static T Get<T>(GameObject go) where T : Component =>
		go.GetComponent<T>() ?? throw new ArgumentException(go.name + " has no " + typeof(T).Name);

	static string Word(string[] words, int at) =>
		at < words.Length ? words[at] : throw new ArgumentException(words[0] + ": too few words");

	/// <summary>
	/// Parsed with the invariant culture, so 0.5 reads the same on any machine.
	/// </summary>
	static float Number(string[] words, int at) =>
		float.TryParse(Word(words, at), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
			? value : throw new ArgumentException(words[at] + " is not a number");
}
