// Stand-in for the Unity engine (UnityEngine): the base Object (Unity's null semantics, Destroy, Instantiate, Find), so the client runs without Unity.
#pragma warning disable SYSLIB0050
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int s_NextId;
		[NonSerialized] readonly int m_InstanceID = System.Threading.Interlocked.Increment(ref s_NextId);
		[NonSerialized] internal bool m_Destroyed;
		[NonSerialized] internal bool m_DontDestroyOnLoad;
		string m_Name = "";

		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }
		public int GetInstanceID() { return m_InstanceID; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}
		public override int GetHashCode() { return m_InstanceID; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>
		/// Destruction happens at once in this stub. Unity defers it until after the current Update
		/// loop, so the object stays usable for the rest of the frame.
		/// </summary>
		public static void Destroy(Object obj) { DestroyImmediate(obj); }
		public static void Destroy(Object obj, float t)
		{
			if (t <= 0f) { DestroyImmediate(obj); return; }
			float at = Time.time + t;
			Frames.AddTimer(() => Time.time >= at, () => DestroyImmediate(obj));
		}
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyObject(); }
		/// <summary>
		/// allowDestroyingAssets is ignored in this stub. Unity refuses to destroy an asset unless
		/// that argument is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
		internal virtual void DestroyObject() { m_Destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			target.m_DontDestroyOnLoad = true;
			if (target is Component c) c.gameObject.m_DontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.s_All.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				Component c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (GameObject go in GameObject.s_All.ToArray())
				if (go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
			return list.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original, null, false); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Instantiate(original, position, rotation, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			T clone = (T)Instantiate((Object)original, parent, false);
			Transform t = clone is GameObject g ? g.transform : (clone as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return clone;
		}
		public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go) return Cloner.Clone(go, parent, worldPositionStays, null);
			if (original is Component comp) { Component found = null; Cloner.Clone(comp.gameObject, parent, worldPositionStays, comp, c => found = c); return found; }
			Object copy = original is Material mat ? new Material(mat) : (Object)original.MemberwiseClone();
			copy.m_Destroyed = false;
			copy.name = original.name + "(Clone)";
			return copy;
		}
	}

	// Copies a GameObject hierarchy the way Instantiate does: a fresh instance of each component takes the source's
	// fields; references to objects inside the copied hierarchy point at their copies; UnityEvents keep their fresh
	// (listener-free) value, as runtime listeners are not serialized.
	static class Cloner
	{
		public static GameObject Clone(GameObject src, Transform parent, bool worldPositionStays, Component wanted, Action<Component> found = null)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> gos = new List<GameObject>();
			Collect(src, gos);
			foreach (GameObject g in gos)
			{
				GameObject c = new GameObject(g.name, false);
				c.m_ActiveSelf = g.m_ActiveSelf; c.layer = g.layer; c.tag = g.tag;
				map[g] = c;
				foreach (Component comp in g.m_Components)
				{
					Component cc = (Component)Activator.CreateInstance(comp.GetType(), true);
					map[comp] = cc;
				}
			}
			foreach (GameObject g in gos)
			{
				GameObject c = (GameObject)map[g];
				foreach (Component comp in g.m_Components)
				{
					Component cc = (Component)map[comp];
					CopyFields(comp, cc, map);
					cc.m_GameObject = c;
					c.m_Components.Add(cc);
					if (cc is Transform t) c.m_Transform = t;
					if (comp == wanted) found?.Invoke(cc);
				}
			}
			GameObject root = (GameObject)map[src];
			root.name = src.name + "(Clone)";
			root.m_Transform.m_Parent = null;
			foreach (GameObject g in gos) GameObject.s_All.Add((GameObject)map[g]);
			if (parent != null) root.m_Transform.SetParentNoNotify(parent, worldPositionStays);
			if (root.activeInHierarchy) GameObject.Activate(root);
			return root;
		}

		static void Collect(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (Transform t in g.transform.m_Children) Collect(t.gameObject, list);
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
					object v = f.GetValue(src);
					if (v != null && IsUnityEvent(v.GetType()) && f.GetValue(dst) != null) continue;
					f.SetValue(dst, CopyValue(v, map, 0));
				}
			}
		}

		static bool IsUnityEvent(Type t)
		{
			for (; t != null; t = t.BaseType) if (t.Name == "UnityEventBase") return true;
			return false;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v is Delegate) return v;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (depth > 4) return v;
			Type type = v.GetType();
			if (v is Array arr)
			{
				Array copy = (Array)arr.Clone();
				if (!type.GetElementType().IsPrimitive)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object e in (IList)v) copy.Add(CopyValue(e, map, depth + 1));
				return copy;
			}
			if (type.IsValueType || ((type.Attributes & TypeAttributes.Serializable) != 0 && !(type.Namespace ?? "").StartsWith("System") && !IsUnityEvent(type)))
			{
				object copy = type.IsValueType ? v : CloneObject(v);
				for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.FieldType.IsPrimitive || f.FieldType == typeof(string) || f.IsInitOnly) continue;
						f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
					}
				return copy;
			}
			return v;
		}

		static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static object CloneObject(object v) { return s_MemberwiseClone.Invoke(v, null); }
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// This stub only runs the constructor. Unity's CreateInstance also calls the new object's
		/// Awake and OnEnable.
		/// </summary>
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
		public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
	}
}
