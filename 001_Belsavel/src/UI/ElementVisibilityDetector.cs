using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Tells which children of the elements container overlap the visibility boundary. Each update
	/// records a +1 or -1 delta for every element whose visibility changed and marks the visibility
	/// dirty; deltas stay until the collection has handled them (IsVisibilityDirty back to false).
	/// A dirty layout starts over with every element invisible, so visible ones show again.
	/// </summary>
	public class ElementVisibilityDetector : MonoBehaviour, IElementVisibilityDetector
	{
		private RectTransform _elementsContainer;
		private RectTransform _visibilityBoundary;
		private int[] _visibility = new int[0];
		private int[] _delta = new int[0];

		public RectTransform ElementsContainer
		{
			set { _elementsContainer = value; }
		}

		public RectTransform VisibilityBoundary
		{
			set { _visibilityBoundary = value; }
		}

		public bool IsLayoutDirty { get; set; }

		public bool IsVisibilityDirty { get; set; }

		public int[] ElementsVisibility
		{
			get { return _visibility; }
		}

		public int[] ElementsVisibilityDelta
		{
			get { return _delta; }
		}

		public void UpdateElementsVisibility()
		{
			if (_elementsContainer == null || _visibilityBoundary == null)
			{
				return;
			}

			int count = _elementsContainer.childCount;
			if (IsLayoutDirty)
			{
				_visibility = new int[count];
				_delta = new int[count];
				IsVisibilityDirty = false;
				IsLayoutDirty = false;
			}
			else if (_visibility.Length != count)
			{
				// Waits for the collection to mark its new layout.
				return;
			}

			if (!IsVisibilityDirty)
			{
				System.Array.Clear(_delta, 0, _delta.Length);
			}

			Rect boundary = _visibilityBoundary.GetWorldRect();
			for (int i = 0; i < count; ++i)
			{
				var element = _elementsContainer.GetChild(i) as RectTransform;
				int visible = element != null && element.GetWorldRect().Overlaps(boundary) ? 1 : 0;
				if (visible != _visibility[i])
				{
					_delta[i] = visible - _visibility[i];
					_visibility[i] = visible;
					IsVisibilityDirty = true;
				}
			}
		}
	}
}
