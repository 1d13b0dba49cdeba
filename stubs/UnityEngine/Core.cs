// Stand-in for UnityEngine's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
// A real hierarchy (world values follow the parents' position and scale), Unity's active state and its
// Awake/OnEnable/OnDisable calls; Start/Update/OnGUI and coroutines are run by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) EngineLoop.DestroyLater(obj); }
		public static void DestroyImmediate(Object obj) { if (!ReferenceEquals(obj, null)) obj.DestroyNow(); }
		/// <summary>
		/// Does nothing here; Unity keeps the target alive when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }
		internal virtual void DestroyNow() { destroyed = true; }

		// Unity's fake null: a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the bare name here; Unity's adds the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			EngineLoop.ChangeHierarchy(this, () => active = value);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			EngineLoop.Added(component);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public List<Component> Components { get { return components; } }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			EngineLoop.ChangeHierarchy(this, () => active = false);
			foreach (Transform child in new List<Transform>(transform.children)) child.gameObject.DestroyNow();
			transform.parent = null;
			foreach (Component c in components) c.destroyed = true;
			base.DestroyNow();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>Engine-side enable/disable hooks (Animation plays automatically, MonoBehaviour calls its scripts).</summary>
		internal virtual void EngineAwake() { }
		internal virtual void EngineEnable() { }
		internal virtual void EngineDisable() { }
		internal virtual bool IsEnabled { get { return true; } }
		internal bool awoken, enabledCalled;

		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (enabledCalled) { enabledCalled = false; EngineDisable(); }
			gameObject.components.Remove(this);
			base.DestroyNow();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set { if (isEnabled == value) return; isEnabled = value; EngineLoop.Refresh(this); }
		}
		internal override bool IsEnabled { get { return isEnabled; } }
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object waitingOn;
		internal float resumeTime;
		internal int frame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; coroutines.Clear(); }
		/// <summary>
		/// Runs as a coroutine here, so StopAllCoroutines cancels it; Unity's Invoke is not stopped
		/// by StopAllCoroutines.
		/// </summary>
		public void Invoke(string methodName, float time) { StartCoroutine(EngineLoop.InvokeLater(this, methodName, time)); }

		internal override void EngineAwake() { EngineLoop.Call(this, "Awake"); }
		internal override void EngineEnable() { EngineLoop.Call(this, "OnEnable"); }
		/// <summary>
		/// Disabling only the script stops its coroutines here; Unity keeps them running until the
		/// GameObject is deactivated or destroyed.
		/// </summary>
		internal override void EngineDisable() { StopAllCoroutines(); EngineLoop.Call(this, "OnDisable"); }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 local, scale = Vector3.one;
		Quaternion localRotation = Quaternion.identity;

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 lossyScale { get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.lossyScale, scale); } }
		/// <summary>
		/// Holds the local rotation here and never combines it with the parents'; Unity's rotation
		/// is in world space.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Quaternion localRotationValue { get { return localRotation; } }

		public Vector3 position
		{
			// Only the parents' position and scale apply; Unity also rotates the local position by
			// the parents' rotation.
			get { return parentTransform == null ? local : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, local); }
			set { local = parentTransform == null ? value : Divide(value - parentTransform.position, parentTransform.lossyScale); }
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		/// <summary>Unity's parent setter keeps the world position and scale.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (newParent == parentTransform) return;
			Vector3 world = position, worldScale = lossyScale;
			EngineLoop.ChangeHierarchy(gameObject, () =>
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = newParent;
				if (newParent != null) newParent.children.Add(this);
			});
			if (worldPositionStays)
			{
				position = world;
				scale = newParent == null ? worldScale : Divide(worldScale, newParent.lossyScale);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>A direct child by name, or a path of names separated by '/'; inactive children are found too.</summary>
		public Transform Find(string n)
		{
			Transform current = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.children)
					if (child.name == part) { next = child; break; }
				if (next == null) return null;
				current = next;
			}
			return current;
		}

		public Transform FindChild(string n) { return Find(n); }

		/// <summary>Like Unity's, it walks children by index, so removing children while iterating skips some.</summary>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < children.Count; i++)
				yield return children[i];
		}
	}
}
