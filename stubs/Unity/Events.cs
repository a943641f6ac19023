// Stand-in for UnityEngine.Events (the Unity engine): UnityEvent with its persistent calls (serialized
// with it, as a prefab sets them) and the listeners added from code, and UnityAction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public enum PersistentListenerMode
	{
		EventDefined,
		Void,
		Object,
		Int,
		Float,
		String,
		Bool
	}

	/// <summary>
	/// A call serialized with the event: the target object's public method of that name, with the
	/// event's own arguments (EventDefined; a method without parameters is called without them) or
	/// with the one argument the mode names.
	/// </summary>
	[Serializable]
	public class PersistentCall
	{
		[SerializeField] internal Object target;
		[SerializeField] internal string method;
		[SerializeField] internal PersistentListenerMode mode;
		[SerializeField] internal Object objectArgument;
		[SerializeField] internal int intArgument;
		[SerializeField] internal float floatArgument;
		[SerializeField] internal string stringArgument;
		[SerializeField] internal bool boolArgument;

		internal void Invoke(object[] eventArguments)
		{
			if (target == null || string.IsNullOrEmpty(method))
				return;
			object[] arguments;
			switch (mode)
			{
				case PersistentListenerMode.Void: arguments = new object[0]; break;
				case PersistentListenerMode.Object: arguments = new object[] { objectArgument }; break;
				case PersistentListenerMode.Int: arguments = new object[] { intArgument }; break;
				case PersistentListenerMode.Float: arguments = new object[] { floatArgument }; break;
				case PersistentListenerMode.String: arguments = new object[] { stringArgument }; break;
				case PersistentListenerMode.Bool: arguments = new object[] { boolArgument }; break;
				default: arguments = eventArguments; break;
			}
			MethodInfo[] candidates = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).Where(m => m.Name == method).ToArray();
			MethodInfo found = candidates.FirstOrDefault(m => Fits(m, arguments));
			if (found == null && mode == PersistentListenerMode.EventDefined)
			{
				arguments = new object[0];
				found = candidates.FirstOrDefault(m => Fits(m, arguments));
			}
			if (found == null)
				throw new MissingMethodException(target.GetType().FullName, method);
			try
			{
				found.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static bool Fits(MethodInfo m, object[] arguments)
		{
			ParameterInfo[] parameters = m.GetParameters();
			if (parameters.Length != arguments.Length)
				return false;
			for (int i = 0; i < parameters.Length; i++)
				if (arguments[i] == null ? parameters[i].ParameterType.IsValueType : !parameters[i].ParameterType.IsInstanceOfType(arguments[i]))
					return false;
			return true;
		}
	}

	/// <summary>
	/// The persistent calls serialized with the event, then the listeners added from code; Invoke calls
	/// them in that order (a listener may remove itself).
	/// </summary>
	[Serializable]
	public abstract partial class UnityEventBase
	{
		[SerializeField] List<PersistentCall> calls = new List<PersistentCall>();
		internal readonly List<Delegate> listeners = new List<Delegate>();

		protected void InvokePersistent(params object[] arguments)
		{
			foreach (PersistentCall call in calls.ToArray())
				call.Invoke(arguments);
		}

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
			InvokePersistent();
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
			InvokePersistent(arg0);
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
			InvokePersistent(arg0, arg1);
			foreach (Delegate d in Calls())
				((UnityAction<T0, T1>)d)(arg0, arg1);
		}
	}
}
