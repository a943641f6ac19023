/*
 * Turns a plain data record into one animated ball. BallViewController keeps the latest
 * BallViewConfig and loads the ball prefab under its parent through PrefabLoader. When the load
 * callback returns the object, Refresh hands the config to BallView. BallView sets the label, the
 * sprite, the tween endpoints and the animator, then plays the tween once. ConfigureView and
 * Present may be called in either order, since Refresh does nothing until both the view and a
 * config exist.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.UI.Tween;

namespace Belsavel.Game
{
	public class BallViewConfig
	{
		public string ballContainerName;

		public string ballNumber;
		public string ballImageName;

		public Transform startTransform;
		public Transform targetTransform;

		public string animationParameterName;

		public bool isExtraBallState;
	}

	public class BallView : MonoBehaviour, IConfigurable<BallViewConfig>
	{
		private const string kExtraBallStateParameterName = "isExtraBallState";

		[SerializeField] private FontController _ballNumberLabel;
		[SerializeField] private UnityEngine.UI.Image _itemImage;
		[SerializeField] private TweenController _tweenController;
		[SerializeField] private TweenToTransform _tweenToTransform;
		[SerializeField] private Animator _animator;
		[SerializeField] private GameObject _particleContainer;

		public void Configure(BallViewConfig config)
		{
			gameObject.name = config.ballContainerName;

			_ballNumberLabel.text = config.ballNumber;
			_itemImage.AsyncLoadSprite(config.ballImageName, null, true, true);

			_tweenToTransform.StartTransform = config.startTransform;
			_tweenToTransform.TargetTransform = config.targetTransform;

			_animator.SetBool(kExtraBallStateParameterName, config.isExtraBallState);
			_animator.SetTrigger(config.animationParameterName);

			_tweenController.PlayOneShot();
		}

		private void PlayRevealParticle()
		{
			PrefabLoader.InstantiateOnObject(_particleContainer, "crystalball");
		}
	}

	public class BallViewController : IViewControllerCollectionElement
	{
		private GameObject _parentObject;
		private string _prefabName;
		private BallView _ballView;
		/// <summary>
		/// Kept so that Dismiss can cancel a load that has not finished.
		/// </summary>
		private IPrefabLoadRequest _loadRequest;

		private BallViewConfig _ballConfig;

		public BallViewController(GameObject inParent, string prefabName)
		{
			_prefabName = prefabName;
			_parentObject = inParent;
		}

		public void ConfigureView(BallViewConfig ballConfig)
		{
			_ballConfig = ballConfig;
		}

		public void Present()
		{
			_loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, _prefabName, obj =>
			{
				_ballView = obj.GetComponent<BallView>();

				// Makes the new ball the first sibling, so under a UI canvas it draws behind the
				// balls already present.
				obj.transform.SetAsFirstSibling();

				Refresh();
			});
		}

		public void Refresh()
		{
			if (_ballView == null)
			{
				return;
			}

			if (_ballConfig == null)
			{
				return;
			}

			// The object is renamed from the prefab name and the ball number, for example
			// BingoBallCalledView_42.
			_ballView.Configure(new BallViewConfig()
				{
					ballContainerName = _prefabName + "_" + _ballConfig.ballNumber,
					ballNumber = _ballConfig.ballNumber,
					ballImageName = _ballConfig.ballImageName,
					startTransform = _ballConfig.startTransform,
					targetTransform = _ballConfig.targetTransform,
					animationParameterName = _ballConfig.animationParameterName,
					isExtraBallState = _ballConfig.isExtraBallState
				}
			);
		}

		public void Dismiss()
		{
			// A load still in flight is cancelled and forgotten, then any loaded object is handed
			// back to PrefabLoader with the shared pool limit.
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}

			if (_ballView != null)
			{
				PrefabLoader.DestroyObject(_ballView.gameObject, _prefabName, BallTrainViewController.bingoBallPoolLimit);
				_ballView = null;
			}
		}
	}
}
