using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	/// <summary>
	/// Scrolls the ScrollRect of its object so that the element at an index sits at the top left of
	/// the view, moved in by the paddings; animated, it eases there over a short time.
	/// </summary>
	[RequireComponent(typeof(ScrollRect))]
	public class ScrollSpatialHandler : MonoBehaviour, ICollectionSpatialHandler
	{
		private const float kAnimationDuration = 0.25f;
		private Coroutine _animation;

		public void MoveToIndex(int index, float horizontalPadding = 0.0f, float verticalPadding = 0.0f, bool animated = false)
		{
			var scrollRect = GetComponent<ScrollRect>();
			RectTransform content = scrollRect != null ? scrollRect.content : null;
			if (content == null || index < 0 || index >= content.childCount)
			{
				return;
			}

			Vector2 elementPosition = content.GetChild(index).localPosition;
			var target = new Vector2(-elementPosition.x + horizontalPadding, -elementPosition.y - verticalPadding);

			if (_animation != null)
			{
				StopCoroutine(_animation);
				_animation = null;
			}

			if (animated && gameObject.activeInHierarchy)
			{
				_animation = StartCoroutine(Animate(content, target));
			}
			else
			{
				content.anchoredPosition = target;
			}
		}

		private IEnumerator Animate(RectTransform content, Vector2 target)
		{
			Vector2 start = content.anchoredPosition;
			for (float time = 0f; time < kAnimationDuration; time += Time.deltaTime)
			{
				float t = Mathf.SmoothStep(0f, 1f, time / kAnimationDuration);
				content.anchoredPosition = Vector2.Lerp(start, target, t);
				yield return null;
			}
			content.anchoredPosition = target;
			_animation = null;
		}
	}
}
