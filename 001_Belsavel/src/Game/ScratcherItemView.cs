/*
 * Single cell in the scratcher grid. It shows a reward image and amount from its data source,
 * plays animator triggers for its outcome, and can spawn a particle prefab inside its container.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	public class ScratcherItemView : MonoBehaviour, IConfigurable<IScratcherItemViewDataSource> {
		[SerializeField] private Image _rewardImage;
		[SerializeField] private FontController _rewardQuantityLabel;
		[SerializeField] private Animator _animator;
		[SerializeField] private GameObject _particleContainer;
		[SerializeField] private string _particlePrefabName;

		private IScratcherItemViewDataSource _dataSource;

		public void Configure(IScratcherItemViewDataSource dataSource) {
			_dataSource = dataSource;
		}

		public void Refresh() {
			// Loads the sprite only when none is set or when its name differs from the requested
			// image, so repeated refreshes do not reload the same asset.
			if (_rewardImage.sprite == null || !_dataSource.RewardDisplayImage.Equals(_rewardImage.sprite.name)) {
				_rewardImage.AsyncLoadSprite(_dataSource.RewardDisplayImage);
			}

			_rewardQuantityLabel.text = _dataSource.RewardDisplayAmount;
		}

		public enum AnimationState {
			Default,
			Loser,
			Rewarded
		}

		/// <summary>
		/// The enum member's name is used as the trigger name, so the animator needs triggers named
		/// Default, Loser and Rewarded.
		/// </summary>
		public void SetAnimationState(AnimationState state) {
			_animator.SetTrigger(state.ToString());
		}

		public void PlayParticleEffect() {
			PrefabLoader.InstantiateOnObject(_particleContainer, _particlePrefabName);
		}
	}
}
