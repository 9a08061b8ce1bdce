// Stand-in for the Unity engine (UnityEngine): the frame driver (Frames), Time, coroutines and yield instructions, so the client runs without Unity.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace UnityEngine
{
	// Runs what Unity's player loop runs; the host and the tests call it for each frame.
	public static class Frames
	{
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
		static readonly List<KeyValuePair<Func<bool>, Action>> s_Timers = new List<KeyValuePair<Func<bool>, Action>>();

		public static bool QuitRequested { get; set; }
		public static event Action BeforeRender;

		public static void Post(Action a) { s_Posted.Enqueue(a); }
		internal static void AddTimer(Func<bool> due, Action run) { s_Timers.Add(new KeyValuePair<Func<bool>, Action>(due, run)); }

		public static void Run(int count, float deltaTime = 1f / 60f) { for (int i = 0; i < count; i++) Step(deltaTime); }
		public static void RunFor(float seconds, float deltaTime = 1f / 60f)
		{
			float end = Time.unscaledTime + seconds - deltaTime * 0.001f;
			while (Time.unscaledTime < end) Step(deltaTime);
		}

		public static void Step(float deltaTime = 1f / 60f)
		{
			Time.Advance(deltaTime);
			while (s_Posted.TryDequeue(out Action a)) Guard(a);
			foreach (var t in s_Timers.ToArray()) if (t.Key()) { s_Timers.Remove(t); Guard(t.Value); }

			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour mb in live)
				if (!mb.m_Started && mb.isActiveAndEnabled) { mb.m_Started = true; Messages.Send(mb, "Start"); }
			foreach (MonoBehaviour mb in live) if (mb.m_Started && mb.isActiveAndEnabled) Messages.Send(mb, "Update");
			foreach (Coroutine co in s_Coroutines.ToArray()) if (!co.m_EndOfFrame && co.Ready) co.Tick();
			foreach (MonoBehaviour mb in live) if (mb.m_Started && mb.isActiveAndEnabled) Messages.Send(mb, "LateUpdate");
			BeforeRender?.Invoke();
			foreach (MonoBehaviour mb in live) if (mb.m_Started && mb.isActiveAndEnabled) Messages.Send(mb, "OnGUI");
			foreach (Coroutine co in s_Coroutines.ToArray()) if (co.m_EndOfFrame && co.Ready) co.Tick();
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		static void Guard(Action a)
		{
			try { a(); } catch (Exception e) { Debug.LogException(e); }
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.s_All.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components) if (c is MonoBehaviour mb) list.Add(mb);
			return list;
		}

		// Sends OnApplicationQuit to every live MonoBehaviour.
		public static void Quit()
		{
			foreach (GameObject go in GameObject.s_All.ToArray())
				foreach (Component c in go.m_Components.ToArray())
					if (c is MonoBehaviour mb && !mb.m_Destroyed) Messages.Send(mb, "OnApplicationQuit");
		}

		// Destroys every object and clears time, the quit flag, timers, posted actions and loaded resources (tests call it between tests).
		public static void Reset()
		{
			foreach (GameObject go in GameObject.s_All.ToArray())
				if (!go.m_Destroyed && go.transform.m_Parent == null) Object.DestroyImmediate(go);
			GameObject.s_All.Clear();
			s_Coroutines.Clear();
			s_Timers.Clear();
			while (s_Posted.TryDequeue(out _)) { }
			Resources.Clear();
			QuitRequested = false;
			Time.ResetClock();
			lock (Debug.messages) Debug.messages.Clear();
		}
	}

	public class Time
	{
		static float s_TimeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		/// <summary>
		/// Real time is the sum of the frame steps passed to Frames.Step, so it does not follow the
		/// wall clock as Unity's does, and a WaitForSecondsRealtime waits on frames too.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		/// <summary>
		/// Equals time here, since nothing resets it; Unity counts it from the last scene load.
		/// </summary>
		public static float timeSinceLevelLoad { get { return time; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = value; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = dt * s_TimeScale;
			unscaledTime += dt;
			time += deltaTime;
		}
		internal static void ResetClock()
		{
			deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
			frameCount = 0;
			s_TimeScale = 1f;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal bool m_Done, m_EndOfFrame;
		int m_WaitFrame;
		float m_WaitTime;
		Coroutine m_WaitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_Owner = owner; m_Routine = routine; m_Stack.Push(routine); }

		internal void Stop() { m_Done = true; m_Stack.Clear(); }

		internal bool Ready
		{
			get
			{
				if (m_Done) return false;
				if (m_Owner == null || !m_Owner.gameObject.activeInHierarchy) { Stop(); return false; }
				return (m_WaitFor == null || m_WaitFor.m_Done) && Time.frameCount >= m_WaitFrame && Time.time >= m_WaitTime;
			}
		}

		// Runs the routine to its next wait; a nested IEnumerator runs inside it, a Coroutine is waited for.
		internal void Tick()
		{
			m_WaitFor = null; m_EndOfFrame = false; m_WaitTime = 0f; m_WaitFrame = 0;
			while (!m_Done)
			{
				if (m_Stack.Count == 0) { m_Done = true; return; }
				IEnumerator e = m_Stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); Stop(); return; }
				if (m_Done) return;
				if (!more) { m_Stack.Pop(); continue; }
				object y = e.Current;
				if (y is IEnumerator nested) { m_Stack.Push(nested); continue; }
				m_WaitFrame = Time.frameCount + 1;
				if (y is WaitForSeconds w) m_WaitTime = Time.time + w.m_Seconds;
				else if (y is WaitForEndOfFrame) { m_EndOfFrame = true; m_WaitFrame = 0; }
				else if (y is Coroutine c && !c.m_Done) m_WaitFor = c;
				return;
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float m_WaitUntil = -1f;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting
		{
			get
			{
				if (m_WaitUntil < 0f) m_WaitUntil = Time.realtimeSinceStartup + waitTime;
				if (Time.realtimeSinceStartup < m_WaitUntil) return true;
				m_WaitUntil = -1f;
				return false;
			}
		}
		public override void Reset() { m_WaitUntil = -1f; }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return !m_Predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return m_Predicate(); } }
	}
}
