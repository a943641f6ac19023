// Stand-in for UnityEngine.MonoBehaviour (the Unity engine): the lifecycle messages (Awake,
// OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines and Invoke, run by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public partial class MonoBehaviour : Behaviour
	{
		internal bool awakened;
		internal bool started;
		bool _destroying;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> _methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		public bool useGUILayout { get; set; }

		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!_methods.TryGetValue(type, out byName))
				_methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo method;
			if (!byName.TryGetValue(name, out method))
			{
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod)
						{
							method = m;
							break;
						}
				byName[name] = method;
			}
			return method;
		}

		internal bool Has(string message)
		{
			return FindMethod(GetType(), message) != null;
		}

		/// <summary>Sends a lifecycle message; an exception is logged, as the engine does.</summary>
		internal object Call(string message, object argument = null)
		{
			MethodInfo m = FindMethod(GetType(), message);
			if (m == null)
				return null;
			try
			{
				object result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { argument } : null);
				if (result is IEnumerator && !destroyed)
					StartCoroutine((IEnumerator)result);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal void Invoke(string message, object argument)
		{
			Call(message, argument);
		}

		internal void Activate()
		{
			if (!awakened)
			{
				awakened = true;
				EngineLoop.Track(this);
				Call("Awake");
			}
			if (enabledRaw && !destroyed && gameObject.activeInHierarchy)
				Call("OnEnable");
		}

		internal void Deactivate()
		{
			if (awakened && enabledRaw)
				Call("OnDisable");
			StopAllCoroutines();
		}

		internal override void DestroyNow()
		{
			if (destroyed)
				return;
			Destroying();
			base.DestroyNow();
		}

		/// <summary>OnDisable and OnDestroy, once, before it is marked destroyed (a destroyed GameObject sends them to all its components first).</summary>
		internal void Destroying()
		{
			if (_destroying)
				return;
			_destroying = true;
			if (gameObject != null && gameObject.activeInHierarchy && enabledRaw && awakened)
				Call("OnDisable");
			StopAllCoroutines();
			if (awakened)
				Call("OnDestroy");
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new ArgumentNullException("routine");
			// The coroutine starts even when the GameObject is inactive, unlike Unity, which logs
			// an error and starts nothing.
			var c = new Coroutine(this, routine);
			coroutines.Add(c);
			c.Advance();
			return c;
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			// A name with no matching method throws a NullReferenceException in this stub, while
			// Unity logs an error instead.
			return StartCoroutine((IEnumerator)FindMethod(GetType(), methodName).Invoke(this, value == null ? null : new[] { value }));
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				routine.Stop();
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.root == routine)
					c.Stop();
		}

		public void StopAllCoroutines()
		{
			// This also ends pending Invoke and InvokeRepeating calls, because they run as
			// coroutines in this stub. Unity's StopAllCoroutines leaves those calls alone; only
			// CancelInvoke ends them.
			foreach (Coroutine c in coroutines.ToArray())
				c.Stop();
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(InvokeLater(methodName, time, -1f));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(InvokeLater(methodName, time, repeatRate));
		}

		public void CancelInvoke()
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.invokeName != null)
					c.Stop();
		}

		public void CancelInvoke(string methodName)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.invokeName == methodName)
					c.Stop();
		}

		public bool IsInvoking(string methodName)
		{
			return coroutines.Exists(c => c.invokeName == methodName && !c.done);
		}

		IEnumerator InvokeLater(string methodName, float time, float repeatRate)
		{
			coroutines[coroutines.Count - 1].invokeName = methodName;
			yield return new WaitForSeconds(time);
			do
			{
				Call(methodName);
				if (repeatRate >= 0f)
					yield return new WaitForSeconds(repeatRate);
			}
			while (repeatRate >= 0f);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
