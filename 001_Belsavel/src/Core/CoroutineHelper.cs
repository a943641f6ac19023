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
		}
	}
}
