using System;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Hands the app's pause and quit messages to plain objects that registered for them, through a
	/// behaviour that Initialize puts in the scene for the app's whole life.
	/// </summary>
	public static class ApplicationLifecycleUtils
	{
		static event Action<bool> _onWillPause;
		static event Action<bool> _onPause;
		static event Action _onQuit;
		static LifecycleListener _listener;

		public static void Initialize()
		{
			if (_listener != null)
				return;
			var go = new GameObject("ApplicationLifecycleUtils");
			UnityEngine.Object.DontDestroyOnLoad(go);
			_listener = go.AddComponent<LifecycleListener>();
		}

		public static void RegisterForApplicationPause(Action<bool> handler)
		{
			_onPause += handler;
		}

		public static void UnregisterForApplicationPause(Action<bool> handler)
		{
			_onPause -= handler;
		}

		/// <summary>Pause and resume, told before the RegisterForApplicationPause handlers.</summary>
		public static void RegisterForApplicationWillPause(Action<bool> handler)
		{
			_onWillPause += handler;
		}

		public static void UnregisterForApplicationWillPause(Action<bool> handler)
		{
			_onWillPause -= handler;
		}

		public static void RegisterForApplicationQuit(Action handler)
		{
			_onQuit += handler;
		}

		public static void UnregisterForApplicationQuit(Action handler)
		{
			_onQuit -= handler;
		}

		class LifecycleListener : MonoBehaviour
		{
			void OnApplicationPause(bool pause)
			{
				if (_onWillPause != null)
					_onWillPause(pause);
				if (_onPause != null)
					_onPause(pause);
			}

			void OnApplicationQuit()
			{
				if (_onQuit != null)
					_onQuit();
			}

			void OnDestroy()
			{
				if (_listener == this)
					_listener = null;
			}
		}
	}
}
