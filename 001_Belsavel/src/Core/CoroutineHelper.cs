using System;
using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// A coroutine that plain objects can start, pause, resume and stop; it runs on a behaviour
	/// that lives for the app's whole life.
	/// </summary>
	public class CoroutineHelper : ICoroutineHelper, IAsyncRequest
	{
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
		Coroutine _coroutine;
		bool _running;
		bool _finished;
		bool _paused;
		Action<bool> _onDone;

		CoroutineHelper(IEnumerator routine)
		{
			_routine = routine;
		}

		public static CoroutineHelper StartCoroutine(IEnumerator routine)
		{
			var helper = new CoroutineHelper(routine);
			helper.Start();
			return helper;
		}

		/// <summary>
		/// Calls onDone(false) after the given seconds, or onDone(true) if stopped first.
		/// </summary>
		public static CoroutineHelper DoAfterDelay(float seconds, Action<bool> onDone)
		{
			var helper = new CoroutineHelper(Wait(seconds));
			helper._onDone = onDone;
			helper.Start();
			return helper;
		}

		/// <summary>
		/// As DoAfterDelay(float, ...), with the delay in milliseconds.
		/// </summary>
		public static CoroutineHelper DoAfterDelay(long milliseconds, Action<bool> onDone)
		{
			return DoAfterDelay(milliseconds / 1000f, onDone);
		}

		/// <summary>
		/// Calls action on the next frame, unless stopped first.
		/// </summary>
		public static ICoroutineHelper WaitOneFrame(Action action)
		{
			return DoAfterDelay(0f, stopped =>
			{
				if (!stopped)
					action();
			});
		}

		static IEnumerator Wait(float seconds)
		{
			yield return new WaitForSeconds(seconds);
		}

		public void Start()
		{
			if (_running)
				return;
			_running = true;
			_coroutine = CoroutineManager.Instance.StartCoroutine(Run());
		}

		public void Stop()
		{
			if (!_running)
				return;
			_running = false;
			if (_coroutine != null)
				CoroutineManager.Instance.StopCoroutine(_coroutine);
			if (_onDone != null)
				_onDone(true);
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
			if (_onDone != null)
				_onDone(false);
		}
	}
}
