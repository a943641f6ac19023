// Stand-in for UnityEngine.Events (the Unity engine): UnityEvent with its listeners, and UnityAction.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	/// <summary>The listeners added from code; Invoke calls them in order (a listener may remove itself).</summary>
	[Serializable]
	public abstract partial class UnityEventBase
	{
		internal readonly List<Delegate> listeners = new List<Delegate>();

		protected void Add(Delegate call)
		{
			if (call != null)
				listeners.Add(call);
		}

		protected void Remove(Delegate call)
		{
			int i = listeners.LastIndexOf(call);
			if (i >= 0)
				listeners.RemoveAt(i);
		}

		protected Delegate[] Calls()
		{
			return listeners.ToArray();
		}
	}

	[Serializable]
	public partial class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }
		public void RemoveListener(UnityAction call) { Remove(call); }

		public void Invoke()
		{
			foreach (Delegate d in Calls())
				((UnityAction)d)();
		}
	}

	[Serializable]
	public abstract partial class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { Add(call); }
		public void RemoveListener(UnityAction<T0> call) { Remove(call); }

		public void Invoke(T0 arg0)
		{
			foreach (Delegate d in Calls())
				((UnityAction<T0>)d)(arg0);
		}
	}

	[Serializable]
	public abstract partial class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { Add(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }

		public void Invoke(T0 arg0, T1 arg1)
		{
			foreach (Delegate d in Calls())
				((UnityAction<T0, T1>)d)(arg0, arg1);
		}
	}
}
