// Stand-in for UnityEngine.RectTransform (the Unity engine): the anchored layout values, with the
// rect computed from sizeDelta and pivot.
namespace UnityEngine
{
	public sealed partial class RectTransform : Transform
	{
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		/// <summary>
		/// Plain stored values here; Unity derives both from anchors, pivot, sizeDelta and
		/// anchoredPosition.
		/// </summary>
		public Vector2 offsetMin { get; set; }
		public Vector2 offsetMax { get; set; }

		internal void CopyRectFrom(RectTransform other)
		{
			anchorMin = other.anchorMin;
			anchorMax = other.anchorMax;
			pivot = other.pivot;
			sizeDelta = other.sizeDelta;
			offsetMin = other.offsetMin;
			offsetMax = other.offsetMax;
		}

		public Vector2 anchoredPosition
		{
			// Unity measures anchoredPosition from the anchors, not the parent's origin.
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Rect rect
		{
			// Sized from sizeDelta alone; Unity adds the parent size times (anchorMax -
			// anchorMin).
			get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); }
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);
		}

		public void GetWorldCorners(Vector3[] corners)
		{
			Rect r = rect;
			corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
			corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
			corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
			corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
		}

		/// <summary>Anchors the rect to one parent edge, inset from it, with the given size along that axis.</summary>
		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
			bool end = edge == Edge.Top || edge == Edge.Right;
			Vector2 min = anchorMin, max = anchorMax, size2 = sizeDelta, pos = anchoredPosition;
			min[axis] = end ? 1f : 0f;
			max[axis] = min[axis];
			size2[axis] = size;
			pos[axis] = end ? -inset - size * (1f - pivot[axis]) : inset + size * pivot[axis];
			anchorMin = min;
			anchorMax = max;
			sizeDelta = size2;
			anchoredPosition = pos;
		}

		public enum Axis
		{
			Horizontal,
			Vertical
		}

		public enum Edge
		{
			Left,
			Right,
			Top,
			Bottom
		}
	}
}
