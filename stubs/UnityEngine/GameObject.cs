// Stand-in for the Unity engine (UnityEngine): GameObject, the owner of components and their life cycle, so the client runs without Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> s_All = new List<GameObject>();
		[NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
		[NonSerialized] internal Transform m_Transform;
		[NonSerialized] internal bool m_ActiveSelf = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true)
		{
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			s_All.Add(this);
		}
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool bare) { this.name = name; }

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy
		{
			get { return m_ActiveSelf && !m_Destroyed && (m_Transform == null || m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); }
		}
		public bool CompareTag(string t) { return tag == t; }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			bool before = activeInHierarchy;
			m_ActiveSelf = value;
			bool after = activeInHierarchy;
			if (!before && after) Activate(this);
			else if (before && !after) Deactivate(this, true);
		}

		// Awake (once) and OnEnable on every active object below, as activation does in Unity.
		internal static void Activate(GameObject go)
		{
			if (!go.m_ActiveSelf || go.m_Destroyed) return;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!(c is Behaviour b) || b.m_Destroyed || !go.activeInHierarchy) continue;
				if (b is MonoBehaviour mb && !mb.m_Awoken) { mb.m_Awoken = true; Messages.Send(mb, "Awake"); }
				if (b.m_Enabled && !b.m_Destroyed && go.activeInHierarchy) Messages.Send(b, "OnEnable");
			}
			foreach (Transform t in go.m_Transform.m_Children.ToArray()) Activate(t.gameObject);
		}

		internal static void Deactivate(GameObject go, bool root = false)
		{
			if (!root && !go.m_ActiveSelf) return;
			foreach (Component c in go.m_Components.ToArray())
				if (c is Behaviour b && b.m_Enabled && !b.m_Destroyed)
				{
					Messages.Send(b, "OnDisable");
					if (b is MonoBehaviour mb) mb.StopAllCoroutines();
				}
			foreach (Transform t in go.m_Transform.m_Children.ToArray()) Deactivate(t.gameObject);
		}

		internal override void DestroyObject()
		{
			if (m_Destroyed) return;
			if (activeInHierarchy) Deactivate(this);
			DestroyTree(this);
			if (m_Transform.m_Parent != null) m_Transform.m_Parent.m_Children.Remove(m_Transform);
			m_Transform.m_Parent = null;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform t in go.m_Transform.m_Children.ToArray()) DestroyTree(t.gameObject);
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.m_Awoken) Messages.Send(mb, "OnDestroy");
				if (c is MonoBehaviour mb2) mb2.StopAllCoroutines();
				c.m_Destroyed = true;
			}
			go.m_Destroyed = true;
			s_All.Remove(go);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && GetComponent(req) == null) AddComponent(req);
			if (type == typeof(RectTransform)) return ToRectTransform();
			if (type == typeof(Transform)) return m_Transform;
			// Unity refuses to add a second component of a type marked DisallowMultipleComponent,
			// but this stub never reads that attribute and adds the duplicate anyway.
			// RequireComponent is the only attribute AddComponent reads.
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			if (c is Behaviour b && activeInHierarchy)
			{
				if (b is MonoBehaviour mb) { mb.m_Awoken = true; Messages.Send(mb, "Awake"); }
				if (b.m_Enabled && !b.m_Destroyed && activeInHierarchy) Messages.Send(b, "OnEnable");
			}
			return c;
		}

		// Unity turns the Transform into a RectTransform when a UI component needs one.
		RectTransform ToRectTransform()
		{
			if (m_Transform is RectTransform r) return r;
			Transform old = m_Transform;
			RectTransform rt = new RectTransform();
			rt.m_GameObject = this;
			rt.m_LocalRotation = old.m_LocalRotation; rt.m_LocalScale = old.m_LocalScale;
			rt.m_Parent = old.m_Parent;
			if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
			rt.m_Children.AddRange(old.m_Children);
			foreach (Transform ch in rt.m_Children) ch.m_Parent = rt;
			rt.localPosition = old.m_LocalPosition;
			m_Components[m_Components.IndexOf(old)] = rt;
			m_Transform = rt;
			old.m_Destroyed = true;
			return rt;
		}

		public T GetComponent<T>() { foreach (Component c in m_Components) if (c is T t && !c.m_Destroyed) return t; return default(T); }
		public Component GetComponent(Type type) { foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c; return null; }
		public T[] GetComponents<T>() { List<T> l = new List<T>(); GetComponents(l); return l.ToArray(); }
		public void GetComponents<T>(List<T> results) { results.Clear(); foreach (Component c in m_Components) if (c is T t && !c.m_Destroyed) results.Add(t); }
		public Component[] GetComponents(Type type) { List<Component> l = new List<Component>(); foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) l.Add(c); return l.ToArray(); }

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { T[] a = GetComponentsInChildren<T>(includeInactive); return a.Length > 0 ? a[0] : default(T); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive) { Component[] a = GetComponentsInChildren(type, includeInactive); return a.Length > 0 ? a[0] : null; }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> l = new List<T>(); GetComponentsInChildren(includeInactive, l); return l.ToArray(); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			List<Component> all = new List<Component>();
			CollectInChildren(this, includeInactive, all);
			foreach (Component c in all) if (c is T t) results.Add(t);
		}
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> all = new List<Component>();
			CollectInChildren(this, includeInactive, all);
			return all.FindAll(type.IsInstanceOfType).ToArray();
		}
		static void CollectInChildren(GameObject go, bool includeInactive, List<Component> into)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.m_Components) if (!c.m_Destroyed) into.Add(c);
			foreach (Transform t in go.m_Transform.m_Children) CollectInChildren(t.gameObject, includeInactive, into);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
				if (t.gameObject.activeInHierarchy) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			List<T> l = new List<T>();
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
				if (includeInactive || t.gameObject.activeInHierarchy) l.AddRange(t.gameObject.GetComponents<T>());
			return l.ToArray();
		}

		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in s_All.ToArray())
			{
				if (!go.activeInHierarchy || go.name != path[0]) continue;
				if (path.Length == 1) return go;
				if (go.m_Transform.m_Parent != null) continue;
				Transform t = go.m_Transform.Find(string.Join("/", path, 1, path.Length - 1));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
	}
}
