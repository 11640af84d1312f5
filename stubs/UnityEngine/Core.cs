// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour, coroutines); plain, no rendering, driven by Host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }

	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Takes the object (and a GameObject's children) out of the world at once.</summary>
		public static void Destroy(Object obj)
		{
			// Unity delays the actual destruction to the end of the frame. This stub removes the
			// object at once, so later code in the same frame already sees it gone.
			if (Dead(obj)) return;
			if (obj is GameObject go) World.DestroyObject(go);
			else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			else obj.destroyed = true;
		}

		/// <summary>Keeps the root of the object's hierarchy across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;
		/// <summary>
		/// Any tag string is accepted here, whereas Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			var t = new Transform();
			t.gameObject = this;
			components.Add(t);
			World.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			// Unity runs Awake and OnEnable inside AddComponent; here the behaviour is only
			// registered.
			if (c is MonoBehaviour mb) World.behaviours.Add(mb);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components)
				if (c is T t) return t;
			return null;
		}

		public static GameObject Find(string name) => World.objects.Find(o => o.activeInHierarchy && o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => World.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>World position: the parent's plus the local offset (translation only).</summary>
		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.position + localPosition;
			set => localPosition = parentT == null ? value : value - parentT.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentT;
			set
			{
				Vector3 world = position;
				parentT?.children.Remove(this);
				parentT = value;
				parentT?.children.Add(this);
				position = world;
			}
		}

		public Transform root => parentT == null ? this : parentT.root;
		public void Rotate(Vector3 euler) { eulerAngles += euler; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine);
		public static void print(object message) { Debug.Log(message); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Diagnostics.Trace.WriteLine(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal double until;
		internal int yieldedFrame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}
}
