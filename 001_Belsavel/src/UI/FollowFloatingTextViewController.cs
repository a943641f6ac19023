using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// A short text (such as "+5") that floats over a target for a moment, following it as it
	/// moves, then goes away.
	/// </summary>
	public class FollowFloatingTextViewController : IFloatingTextViewController
	{
		private const float kDisplaySeconds = 1f;

		private readonly string _prefabName;
		private readonly Transform _target;
		private readonly bool _destroyIfTargetLost;
		private ViewLoadRequest _loadRequest;
		private GameObject _view;
		private CoroutineHelper _dismissTimer;

		/// <param name="image">Sprite name that goes with the text, or null.</param>
		/// <param name="destroyIfTargetLost">Whether the text goes at once when its target is destroyed.</param>
		public FollowFloatingTextViewController(string prefabName, Transform target, string text, string image, bool destroyIfTargetLost)
		{
			_prefabName = prefabName;
			_target = target;
			Text = text;
			Image = image;
			_destroyIfTargetLost = destroyIfTargetLost;
		}

		public string Text { get; private set; }

		public string Image { get; private set; }

		public static void Present(FollowFloatingTextViewController controller)
		{
			controller.ShowView();
		}

		public void DismissFloatingText()
		{
			if (_dismissTimer != null)
			{
				_dismissTimer.Stop();
				_dismissTimer = null;
			}
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			if (_view != null)
			{
				Object.Destroy(_view);
				_view = null;
			}
		}

		private void ShowView()
		{
			_loadRequest = ViewManagerRegistry.MainViewManager.Create<FollowRectTransformUIObject>(_prefabName, follow =>
			{
				_loadRequest = null;
				_view = follow.gameObject;
				follow.TargetTransform = _target;
				follow.DestroyIfTargetLost = _destroyIfTargetLost;
				FontController label = follow.GetComponentInChildren<FontController>();
				if (label != null)
				{
					label.text = Text;
				}
				_dismissTimer = CoroutineHelper.DoAfterDelay(kDisplaySeconds, stopped =>
				{
					_dismissTimer = null;
					if (!stopped)
					{
						DismissFloatingText();
					}
				});
			});
		}
	}
}
