// Stand-in for the Unity engine (UnityEngine): Component, Behaviour, MonoBehaviour (coroutines) and message dispatch, so the client runs without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;
		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject == null ? null : m_GameObject.transform; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		internal override string GetName() { return m_GameObject == null ? base.GetName() : m_GameObject.name; }
		internal override void SetName(string value) { if (m_GameObject == null) base.SetName(value); else m_GameObject.name = value; }
		/// <summary>
		/// Compares the tag strings only, so a tag that was never defined just gives false; Unity
		/// logs an error when asked to compare against an undefined tag.
		/// </summary>
		public bool CompareTag(string t) { return m_GameObject.tag == t; }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public void GetComponents<T>(List<T> results) { m_GameObject.GetComponents(results); }
		public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type, false); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInChildren(includeInactive, results); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInParent<T>(includeInactive); }

		internal override void DestroyObject()
		{
			if (m_Destroyed) return;
			if (this is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			if (this is Behaviour b && b.m_Enabled && m_GameObject.activeInHierarchy) Messages.Send(this, "OnDisable");
			if (this is MonoBehaviour mb) { if (mb.m_Awoken) Messages.Send(this, "OnDestroy"); mb.StopAllCoroutines(); }
			m_GameObject.m_Components.Remove(this);
			m_Destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) return;
				if (this is MonoBehaviour mb && !mb.m_Awoken) { mb.m_Awoken = true; Messages.Send(this, "Awake"); }
				Messages.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_Started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine);
			Frames.s_Coroutines.Add(co);
			co.Tick();
			return co;
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_Owner == this) routine.Stop(); }
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine co in Frames.s_Coroutines.ToArray()) if (co.m_Owner == this && co.m_Routine == routine) co.Stop();
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine co in Frames.s_Coroutines.ToArray()) if (co.m_Owner == this) co.Stop();
		}
	}

	// Finds Unity's messages (Awake, Update, OnGUI…) by name on the runtime type, any visibility, and calls them.
	static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo> s_Cache = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Find(Type type, string name, int argc)
		{
			lock (s_Cache)
			{
				if (s_Cache.TryGetValue((type, name), out MethodInfo m)) return m;
				for (Type t = type; m == null && t != null && t != typeof(Behaviour); t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == name && mi.GetParameters().Length == argc && !mi.IsAbstract) { m = mi; break; }
				s_Cache[(type, name)] = m;
				return m;
			}
		}

		public static bool Has(object target, string name) { return Find(target.GetType(), name, 0) != null; }

		public static void Send(object target, string name, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), name, args.Length);
			if (m == null) return;
			try { m.Invoke(target, args.Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
		}
	}
}
