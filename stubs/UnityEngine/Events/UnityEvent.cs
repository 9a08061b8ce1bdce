// Stand-in for Unity's UnityEngine.Events (UnityAction delegates, UnityEvent with runtime listeners), so the client runs without Unity.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

	/// <summary>Keeps runtime listeners in the order they were added; Invoke calls a snapshot, so a listener may add or remove listeners.</summary>
	public abstract class UnityEventBase
	{
		protected readonly List<System.Delegate> m_Calls = new List<System.Delegate>();

		protected void AddCall(System.Delegate call)
		{
			if (call != null)
				m_Calls.Add(call);
		}

		protected void RemoveCall(System.Delegate call)
		{
			m_Calls.Remove(call);
		}

		protected System.Delegate[] Snapshot()
		{
			return m_Calls.ToArray();
		}

		public void RemoveAllListeners()
		{
			m_Calls.Clear();
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddCall(call); }
		public void RemoveListener(UnityAction call) { RemoveCall(call); }

		public void Invoke()
		{
			foreach (var d in Snapshot())
				((UnityAction)d)();
		}
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }

		public void Invoke(T0 arg0)
		{
			foreach (var d in Snapshot())
				((UnityAction<T0>)d)(arg0);
		}
	}

	public class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { RemoveCall(call); }

		public void Invoke(T0 arg0, T1 arg1)
		{
			foreach (var d in Snapshot())
				((UnityAction<T0, T1>)d)(arg0, arg1);
		}
	}
}
