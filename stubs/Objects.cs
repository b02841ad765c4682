// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). Not Unity: a plain replacement with only what the game's
// scripts call, driven frame by frame by Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();
		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.ScheduleDestroy(obj, Time.time + t);

		/// <summary>
		/// Clones a GameObject, or the GameObject of a component and returns the clone's matching
		/// component, into the running scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var clone = source.Clone(null);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.AwakenTree(clone);
			return original is Component c ? clone.components[source.components.IndexOf(c)] : clone;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Engine.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = Attach(new T());
			Engine.Awaken(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.AwakenTree(this);
		}

		public static GameObject FindGameObjectWithTag(string tag) =>
			Engine.Scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal GameObject Clone(Transform parent)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (var component in components.Skip(1))
				copy.Attach(component.Copy());
			foreach (var child in transform.children)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public static void print(object message) => Debug.Log(message);

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	/// <summary>
	/// Holds the local position under its parent; position is the world position, as in Unity
	/// without rotation or scale of the parents.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>
		/// A new parent keeps the world position, as Unity's parent setter does.
		/// </summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}
}
