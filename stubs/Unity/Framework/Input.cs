// Stand-in for the Unity engine's Input. Not engine members: PressKey, SetTouches and SetMouse let the
// host and tests feed the keys, touches and mouse of the next frames.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public partial struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static partial class Input
	{
		static readonly HashSet<KeyCode> _down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> _up = new HashSet<KeyCode>();
		static int _keyFrame = -1;
		static Touch[] _touches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount
		{
			get { return _touches.Length; }
		}

		public static Touch[] touches
		{
			get { return _touches; }
		}

		public static Touch GetTouch(int index)
		{
			return _touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return _keyFrame == Time.frameCount && _down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return _keyFrame == Time.frameCount && _up.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return false;
		}

		/// <summary>Not an engine member: the key goes down and up in the frame that runs next.</summary>
		public static void PressKey(KeyCode key)
		{
			if (_keyFrame != Time.frameCount + 1)
			{
				_down.Clear();
				_up.Clear();
			}
			_keyFrame = Time.frameCount + 1;
			_down.Add(key);
			_up.Add(key);
		}

		/// <summary>Not an engine member: the touches seen from now on.</summary>
		public static void SetTouches(params Touch[] touches)
		{
			_touches = touches ?? new Touch[0];
		}

		/// <summary>Not an engine member.</summary>
		public static void SetMouse(Vector3 position)
		{
			mousePosition = position;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Comma = 44,
		Minus = 45,
		Period = 46,
		Alpha0 = 48,
		Alpha1,
		Alpha2,
		Alpha3,
		Alpha4,
		Alpha5,
		Alpha6,
		Alpha7,
		Alpha8,
		Alpha9,
		A = 97,
		B,
		C,
		D,
		E,
		F,
		G,
		H,
		I,
		J,
		K,
		L,
		M,
		N,
		O,
		P,
		Q,
		R,
		S,
		T,
		U,
		V,
		W,
		X,
		Y,
		Z
	}
}
