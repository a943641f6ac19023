using System;
using UnityEngine;

namespace Belsavel.Core
{
	public static class RectExtensions
	{
		/// <summary>
		/// The sides of a container that a rect sticks out of.
		/// </summary>
		[Flags]
		public enum CollisionResult
		{
			None = 0,
			Top = 1,
			Bottom = 2,
			Left = 4,
			Right = 8
		}

		private static readonly Vector3[] _corners = new Vector3[4];

		/// <summary>
		/// The rect in world space (axis aligned over the four world corners).
		/// </summary>
		public static Rect GetWorldRect(this RectTransform rectTransform)
		{
			rectTransform.GetWorldCorners(_corners);
			float xMin = Mathf.Min(_corners[0].x, _corners[2].x);
			float xMax = Mathf.Max(_corners[0].x, _corners[2].x);
			float yMin = Mathf.Min(_corners[0].y, _corners[2].y);
			float yMax = Mathf.Max(_corners[0].y, _corners[2].y);
			return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
		}

		/// <summary>
		/// Tells which sides of the container the rect sticks out of (world space), and sets
		/// correction to the move that brings it back inside.
		/// </summary>
		public static CollisionResult TestWorldCollision(this RectTransform rectTransform, RectTransform container, ref Vector2 correction)
		{
			Rect rect = rectTransform.GetWorldRect();
			Rect bounds = container.GetWorldRect();
			CollisionResult result = CollisionResult.None;
			correction = Vector2.zero;

			if (rect.yMax > bounds.yMax)
			{
				result |= CollisionResult.Top;
				correction.y = bounds.yMax - rect.yMax;
			}
			else if (rect.yMin < bounds.yMin)
			{
				result |= CollisionResult.Bottom;
				correction.y = bounds.yMin - rect.yMin;
			}

			if (rect.xMax > bounds.xMax)
			{
				result |= CollisionResult.Right;
				correction.x = bounds.xMax - rect.xMax;
			}
			else if (rect.xMin < bounds.xMin)
			{
				result |= CollisionResult.Left;
				correction.x = bounds.xMin - rect.xMin;
			}

			return result;
		}

		/// <summary>
		/// The offset from the target's centre that puts the rect right beside it on the given side
		/// (local units, the two rects' half sizes added).
		/// </summary>
		public static Vector2 GetAdjacentPositionInDirection(this RectTransform rectTransform, RectTransform target, Direction direction)
		{
			Rect rect = rectTransform.rect;
			Rect targetRect = target.rect;
			float horizontal = (rect.width + targetRect.width) * 0.5f;
			float vertical = (rect.height + targetRect.height) * 0.5f;

			switch (direction)
			{
				case Direction.UP:
					return new Vector2(0f, vertical);
				case Direction.DOWN:
					return new Vector2(0f, -vertical);
				case Direction.LEFT:
					return new Vector2(-horizontal, 0f);
				default:
					return new Vector2(horizontal, 0f);
			}
		}
	}
}
