using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// A coroutine that plain objects can start, pause, resume and stop; it runs on a behaviour
	/// that lives for the app's whole life, or on a given behaviour. Yielding it from another
	/// coroutine waits until it ends. The finished callback hears whether it was stopped by hand.
	/// </summary>
	public class CoroutineHelper : CustomYieldInstruction, ICoroutineHelper, IAsyncRequest
	{
		public static readonly WaitForEndOfFrame WaitForEndOfFrame = new WaitForEndOfFrame();
		public static readonly WaitForFixedUpdate WaitForFixedUpdate = new WaitForFixedUpdate();

		static readonly List<WeakReference> _tracked = new List<WeakReference>();

		/// <summary>
		/// The behaviour that runs every CoroutineHelper.
		/// </summary>
		public class CoroutineManager : MonoBehaviour
		{
			static CoroutineManager _instance;

			public static CoroutineManager Instance
			{
				get
				{
					if (_instance == null)
					{
						var go = new GameObject("CoroutineManager");
						DontDestroyOnLoad(go);
						_instance = go.AddComponent<CoroutineManager>();
					}
					return _instance;
				}
			}
		}

		readonly IEnumerator _routine;
		readonly MonoBehaviour _behaviour;
		readonly Action<bool> _onFinished;
		Coroutine _coroutine;
		bool _running;
		bool _finished;
		bool _paused;

		/// <summary>The coroutine ended; true when it was stopped by hand.</summary>
		public event Action<bool> CoroutineFinished;

		CoroutineHelper(IEnumerator routine, MonoBehaviour behaviour, Action<bool> onFinished)
		{
			_routine = routine;
			_behaviour = behaviour;
			_onFinished = onFinished;
		}

		MonoBehaviour Runner
		{
			get { return _behaviour != null ? (MonoBehaviour)_behaviour : CoroutineManager.Instance; }
		}

		public static CoroutineHelper StartCoroutine(IEnumerator routine)
		{
			return StartCoroutineWithBehaviour(routine, null, null, true);
		}

		public static CoroutineHelper StartCoroutine(IEnumerator routine, Action<bool> onFinished, bool track = true)
		{
			return StartCoroutineWithBehaviour(routine, null, onFinished, track);
		}

		/// <summary>
		/// Runs the routine on the behaviour, so it ends with it. A tracked coroutine is listed by
		/// GetTrackedCoroutines while it lives.
		/// </summary>
		public static CoroutineHelper StartCoroutineWithBehaviour(IEnumerator routine, MonoBehaviour behaviour, Action<bool> onFinished = null, bool track = true)
		{
			var helper = new CoroutineHelper(routine, behaviour, onFinished);
			if (track)
			{
				_tracked.RemoveAll(reference => !reference.IsAlive);
				_tracked.Add(new WeakReference(helper));
			}
			helper.Start();
			return helper;
		}

		/// <summary>
		/// Calls onFinished after delay seconds of game time, or with true when stopped first.
		/// </summary>
		public static CoroutineHelper DoAfterDelay(float delay, Action<bool> onFinished)
		{
			return StartCoroutineWithBehaviour(Delay(new WaitForSeconds(delay)), null, onFinished, true);
		}

		/// <summary>
		/// As DoAfterDelay(float, ...), with the delay in milliseconds.
		/// </summary>
		public static CoroutineHelper DoAfterDelay(long milliseconds, Action<bool> onFinished)
		{
			return DoAfterDelay(milliseconds / 1000f, onFinished);
		}

		/// <summary>
		/// Calls action on the next frame, unless stopped first.
		/// </summary>
		public static CoroutineHelper WaitOneFrame(Action action)
		{
			return StartCoroutineWithBehaviour(Delay(null), null, manualStop =>
			{
				if (!manualStop)
					action();
			}, true);
		}

		public static IEnumerable<WeakReference> GetTrackedCoroutines()
		{
			_tracked.RemoveAll(reference =>
			{
				var helper = reference.Target as CoroutineHelper;
				return helper == null || !helper.IsRunning();
			});
			return _tracked.ToArray();
		}

		static IEnumerator Delay(object wait)
		{
			yield return wait;
		}

		public override bool keepWaiting
		{
			get { return _running; }
		}

		public void Start()
		{
			if (_running)
				return;
			_running = true;
			_coroutine = Runner.StartCoroutine(Run());
		}

		public void Stop()
		{
			if (!_running)
				return;
			_running = false;
			if (_coroutine != null && Runner != null)
				Runner.StopCoroutine(_coroutine);
			if (_onFinished != null)
				_onFinished(true);
			if (CoroutineFinished != null)
				CoroutineFinished(true);
		}

		public void Pause()
		{
			_paused = true;
		}

		public void Resume()
		{
			_paused = false;
		}

		public bool IsPaused()
		{
			return _paused;
		}

		public bool IsRunning()
		{
			return _running;
		}

		public string Error
		{
			get { return null; }
		}

		public bool IsFinished
		{
			get { return _finished; }
		}

		public float Progress
		{
			get { return _finished ? 1f : 0f; }
		}

		IEnumerator Run()
		{
			while (true)
			{
				if (_paused)
				{
					yield return null;
					continue;
				}
				if (!_routine.MoveNext())
					break;
				yield return _routine.Current;
			}
			_running = false;
			_finished = true;
			if (_onFinished != null)
				_onFinished(false);
			if (CoroutineFinished != null)
				CoroutineFinished(false);
		}
	}
}
