// Stand-in for the Unity engine's player loop. Not an engine class: the host program (and tests) run
// frames through it. Each frame: the work put off to it (async loads), Start for new behaviours,
// Update, the Animators, coroutines, LateUpdate, then the destroys that are due.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static partial class EngineLoop
	{
		static readonly List<GameObject> _gameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<float, Object>> _destroyQueue = new List<KeyValuePair<float, Object>>();
		static readonly List<Action> _nextFrame = new List<Action>();
		static readonly List<Animator> _animators = new List<Animator>();

		/// <summary>Set by the host: fills the scene of the given name when SceneManager loads it.</summary>
		public static Action<string> SceneBuilder { get; set; }

		/// <summary>Set by Application.Quit; the host stops running frames.</summary>
		public static bool QuitRequested { get; internal set; }

		internal static void Register(GameObject go)
		{
			_gameObjects.Add(go);
		}

		internal static void Unregister(GameObject go)
		{
			_gameObjects.Remove(go);
		}

		internal static IEnumerable<GameObject> AllGameObjects()
		{
			return _gameObjects.ToArray();
		}

		internal static void Track(MonoBehaviour mb)
		{
			_behaviours.Add(mb);
		}

		internal static void NextFrame(Action action)
		{
			_nextFrame.Add(action);
		}

		internal static void Track(Animator animator)
		{
			_animators.Add(animator);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			_destroyQueue.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
		}

		/// <summary>Runs one frame that advances the game clock by deltaTime seconds (scaled by Time.timeScale).</summary>
		public static void RunFrame(float deltaTime)
		{
			Time.BeginFrame(deltaTime);
			Input.BeginFrame();
			Action[] due = _nextFrame.ToArray();
			_nextFrame.Clear();
			foreach (Action action in due)
				action();
			_behaviours.RemoveAll(b => b.destroyed);
			MonoBehaviour[] behaviours = _behaviours.ToArray();
			foreach (MonoBehaviour mb in behaviours)
				if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled)
				{
					mb.started = true;
					mb.Call("Start");
				}
			Send(behaviours, "Update");
			_animators.RemoveAll(a => a.destroyed);
			foreach (Animator animator in _animators.ToArray())
				if (!animator.destroyed && animator.isActiveAndEnabled)
					animator.Update(Time.deltaTime);
			foreach (MonoBehaviour mb in behaviours)
				foreach (Coroutine c in mb.coroutines.ToArray())
					if (!c.done && c.steppedFrame != Time.frameCount && mb.isActiveAndEnabled && c.Ready)
						c.Advance();
			Send(behaviours, "LateUpdate");
			DestroyDue();
		}

		static void Send(MonoBehaviour[] behaviours, string message)
		{
			foreach (MonoBehaviour mb in behaviours)
				if (mb.started && !mb.destroyed && mb.isActiveAndEnabled)
					mb.Call(message);
		}

		static void DestroyDue()
		{
			foreach (KeyValuePair<float, Object> due in _destroyQueue.ToArray())
				if (due.Key <= Time.time)
				{
					_destroyQueue.Remove(due);
					Object.DestroyImmediate(due.Value);
				}
		}

		/// <summary>Sends a message (such as OnApplicationPause with its argument) to every live behaviour.</summary>
		public static void Broadcast(string message, object argument = null)
		{
			foreach (MonoBehaviour mb in _behaviours.ToArray())
				if (!mb.destroyed && mb.awakened)
					mb.Call(message, argument);
		}

		/// <summary>
		/// Destroys every object but those kept across scene loads (all of them when all is true, which
		/// also forgets the queued input, the loaded scenes and the work put off to the next frame).
		/// </summary>
		public static void UnloadScene(bool all)
		{
			foreach (GameObject go in _gameObjects.ToArray())
				if (!go.destroyed && go.transform.parent == null && (all || !go.dontDestroyOnLoad))
					Object.DestroyImmediate(go);
			if (all)
			{
				_destroyQueue.Clear();
				_nextFrame.Clear();
				Input.Reset();
				SceneManagement.SceneManager.loaded.Clear();
				QuitRequested = false;
			}
		}
	}
}
