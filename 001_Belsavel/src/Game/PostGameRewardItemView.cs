/*
 * Displays one post-game reward item as an image and a label and links its animator to a delegate.
 * Configure loads the foreground sprite, sets the label from the data source's reward string and
 * passes this transform to the delegate. AnimateScaling writes the amount into the animator and
 * fires the scaling trigger; the scaling state behaviour reads that amount. Entering
 * ItemScalingAnimation calls back into the delegate to restore the original reward.
 */
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class PostGameRewardItemViewConfig
    {
        public IPostGameRewardItemDataSource itemDataSource; // Initial reward item data (sprites/etc)
        public IPostGameRewardItemViewDelegate itemViewDelegate;
    }

    public class PostGameRewardItemView : MonoBehaviour, IConfigurable<PostGameRewardItemViewConfig>
    {
        private const float kScalingDelay = 0.2f;

        [SerializeField] private Image _foregroundImage;
        [SerializeField] private FontController _rewardLabel;

        private IPostGameRewardItemViewDelegate _delegate;
        private IPostGameRewardItemDataSource _data;

        private UnityEngine.Animator _animator;
        private AnimatorStateMachineAdapter _adapter;

        private void Awake()
        {
            _animator = gameObject.GetComponent<Animator>();
            _adapter = gameObject.GetComponent<AnimatorStateMachineAdapter>();

            // Without both components no state callback is registered, and AnimateScaling does
            // nothing when the animator is missing.
            if (_animator != null && _adapter != null)
            {
                _adapter.AddAnimatorStateCallback("ItemScalingAnimation", AnimatorStateEventBitmask.StateEnter, RefreshToOriginalReward, HashType.ShortName);
            }
        }

        // IViewConfigurable Begin
        public void Configure(PostGameRewardItemViewConfig config)
        {
            _data = config.itemDataSource;

            _foregroundImage.AsyncLoadSprite(_data.ForegroundImageName, null, true, true);
            _rewardLabel.text = _data.RewardString;

            _delegate = config.itemViewDelegate;
            _delegate.SetViewTransform(this.transform);
        }
        // IViewConfigurable End

        // Begin Animation Event
        public void AnimateScaling(int animatingAmount)
        {
            if (_animator != null)
            {
                _animator.SetInteger("AnimateAmount", animatingAmount);
                _animator.SetTrigger("AnimateScaling");
            }
        }
        // End Animation Event

        // Begin Animation Event
        public void RefreshToOriginalReward()
        {
            // Also reached from the animator state callback, so Configure must have set the
            // delegate before the scaling state is entered.
            _delegate.RefreshToOriginalReward();
        }
        // End Animation Event
    }
}
