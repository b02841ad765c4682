using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: a new engine, empty saved progress in a file of
/// the tests' own, and the scripts' static fields at their first values. It then acts through the
/// example's scenes and commands.
/// </summary>
public abstract class Play
{
	readonly Host host = new Host();
	protected readonly StringWriter output = new StringWriter();

	static Play() =>
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "runner-tests-" + Environment.ProcessId + ".txt"));

	protected Play()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		foreach (var field in typeof(LevelManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !f.IsLiteral))
			field.SetValue(null, field.FieldType == typeof(string) ? "" : Activator.CreateInstance(field.FieldType));
		Console.SetOut(output);
		Scenes.Register();
	}

	/// <summary>Loads a scene and runs its first frame, as the example's start does.</summary>
	protected void Start(int scene)
	{
		Engine.Load(scene);
		Engine.Frame();
	}

	protected void Do(params string[] commands)
	{
		foreach (var command in commands)
			host.Run(command);
	}

	protected static GameObject Find(string name) => Engine.Scene.FirstOrDefault(o => o.name == name);

	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

	protected static bool Shown(string name) => Find(name).activeInHierarchy;
}
