// Stand-in for UnityEngine.Input (the Unity engine). The host and the tests queue key presses,
// releases and touches; each frame EngineLoop takes what was queued for it, so GetKeyDown is true
// during the one frame after the press.
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class Input
	{
		static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> _down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> _up = new HashSet<KeyCode>();
		static readonly Queue<KeyValuePair<KeyCode, bool>> _keyQueue = new Queue<KeyValuePair<KeyCode, bool>>();
		static readonly Queue<Touch[]> _touchQueue = new Queue<Touch[]>();
		static Touch[] _touches = new Touch[0];

		/// <summary>Host side: the key goes down at the next frame.</summary>
		public static void QueueKeyDown(KeyCode key)
		{
			_keyQueue.Enqueue(new KeyValuePair<KeyCode, bool>(key, true));
		}

		/// <summary>Host side: the key comes up at the next frame.</summary>
		public static void QueueKeyUp(KeyCode key)
		{
			_keyQueue.Enqueue(new KeyValuePair<KeyCode, bool>(key, false));
		}

		/// <summary>Host side: the touches of one coming frame (one call a frame, in order).</summary>
		public static void QueueTouches(params Touch[] touches)
		{
			_touchQueue.Enqueue(touches);
		}

		internal static void Reset()
		{
			_held.Clear();
			_keyQueue.Clear();
			_touchQueue.Clear();
			BeginFrame();
			mousePosition = Vector3.zero;
		}

		internal static void BeginFrame()
		{
			_down.Clear();
			_up.Clear();
			while (_keyQueue.Count > 0)
			{
				KeyValuePair<KeyCode, bool> e = _keyQueue.Dequeue();
				if (e.Value && _held.Add(e.Key))
					_down.Add(e.Key);
				else if (!e.Value && _held.Remove(e.Key))
					_up.Add(e.Key);
			}
			_touches = _touchQueue.Count > 0 ? _touchQueue.Dequeue() : new Touch[0];
			if (_touches.Length > 0)
				mousePosition = _touches[0].position;
		}

		/// <summary>The pointer in screen pixels; the first touch of the frame moves it.</summary>
		public static Vector3 mousePosition { get; set; }

		public static bool GetKeyDown(KeyCode key)
		{
			return _down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return _up.Contains(key);
		}

		public static int touchCount
		{
			get { return _touches.Length; }
		}
	}

	public partial struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		Comma = 44,
		A = 97,
		C = 99,
		D = 100,
		E = 101,
		F = 102,
		G = 103,
		M = 109,
		Q = 113,
		S = 115
	}

	public partial class TouchScreenKeyboard
	{
		/// <summary>Whether the on-screen keyboard shows; the host may set it.</summary>
		public static bool visible { get; set; }
	}
}
