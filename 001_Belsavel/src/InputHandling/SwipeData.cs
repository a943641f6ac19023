using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// One swipe so far: where it started, where it is now and where it was at the last update
	/// (screen space). Its direction is the main axis of the whole move, once that is longer than
	/// kMinimumDistance.
	/// </summary>
	public class SwipeData
	{
		public const float kMinimumDistance = 20f;

		public SwipeData(Vector2 startPosition, Vector2 prevEndPosition, Vector2 endPosition)
		{
			StartPosition = startPosition;
			PrevEndPosition = prevEndPosition;
			EndPosition = endPosition;
		}

		public Vector2 StartPosition { get; private set; }
		public Vector2 PrevEndPosition { get; private set; }
		public Vector2 EndPosition { get; private set; }

		public Vector2 SwipeVector
		{
			get { return EndPosition - StartPosition; }
		}

		/// <summary>
		/// The move from the start as a share of the screen's width and height.
		/// </summary>
		public Vector2 SwipeVectorViewportSpace
		{
			get
			{
				Vector2 vector = SwipeVector;
				return new Vector2(vector.x / Mathf.Max(1, Screen.width), vector.y / Mathf.Max(1, Screen.height));
			}
		}

		public SwipeDirection Direction
		{
			get
			{
				Vector2 vector = SwipeVector;
				if (vector.magnitude < kMinimumDistance)
				{
					return SwipeDirection.None;
				}
				if (Mathf.Abs(vector.y) >= Mathf.Abs(vector.x))
				{
					return vector.y > 0 ? SwipeDirection.Up : SwipeDirection.Down;
				}
				return vector.x > 0 ? SwipeDirection.Right : SwipeDirection.Left;
			}
		}

		public bool IsUp
		{
			get { return Direction == SwipeDirection.Up; }
		}

		public bool IsDown
		{
			get { return Direction == SwipeDirection.Down; }
		}

		public bool IsLeft
		{
			get { return Direction == SwipeDirection.Left; }
		}

		public bool IsRight
		{
			get { return Direction == SwipeDirection.Right; }
		}
	}
}
