// Stand-in for UnityEngine.Canvas, CanvasGroup and RectTransformUtility (the Unity engine). A canvas
// draws nothing; without a camera, rect transforms are in screen pixels.
namespace UnityEngine
{
	public sealed partial class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
	}

	/// <summary>alpha is clamped to 0..1; interactable and blocksRaycasts are read by the UI.</summary>
	public sealed partial class CanvasGroup : Behaviour
	{
		float _alpha = 1f;

		public float alpha
		{
			get { return _alpha; }
			set { _alpha = Mathf.Clamp01(value); }
		}

		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}

	public sealed partial class RectTransformUtility
	{
		static Vector3 ScreenToWorld(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			if (cam == null)
				return screenPoint;
			var plane = new Plane(rect.rotation * Vector3.back, rect.position);
			Ray ray = cam.ScreenPointToRay(screenPoint);
			float enter;
			plane.Raycast(ray, out enter);
			return ray.GetPoint(enter);
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = rect.InverseTransformPoint(ScreenToWorld(rect, screenPoint, cam));
			return true;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector2 local;
			ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local);
			return rect.rect.Contains(local);
		}

		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint);
		}
	}
}
