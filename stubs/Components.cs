// Stand-in for the Unity engine's built-in components and services (Animator, Rigidbody2D,
// SpriteRenderer, AudioSource, Collider2D, Camera, Time, Input, Application, Debug). Not Unity:
// no state machine, no gravity or collisions, no rendering or sound; each keeps the state that the
// scripts set, for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		V,
		H,
		Alpha1,
		Alpha2,
		Alpha3
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.IsDown(key);
		public static bool GetButtonDown(string buttonName) => Engine.IsDown(buttonName);
	}

	public static class Application
	{
		/// <summary>Scene index is built at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingLevel = index;

		public static void Quit() => Engine.QuitRequested = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	/// <summary>Parameters only, readable by the host; a trigger stays set.</summary>
	public class Animator : Behaviour
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetTrigger(string name) => parameters[name] = true;
		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value is true;
	}

	/// <summary>Mass 1, no gravity, no collisions: the engine moves it by its velocity each frame.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
	}

	public class Collider2D : Behaviour
	{
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	/// <summary>A blank placeholder of a given size.</summary>
	public class Sprite
	{
		public Bounds bounds;

		public Sprite(float width, float height) => bounds.size = new Vector3(width, height, 0);
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main => Engine.Scene
			.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>())
			.FirstOrDefault(c => c != null && c.enabled);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
