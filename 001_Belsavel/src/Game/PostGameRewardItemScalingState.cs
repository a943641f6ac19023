/*
 * Animator state behaviour for a reward item's scaling state. On entry it caches the item view and
 * reads the AnimateAmount integer, and on exit it presents a floating text that follows the item
 * and shows that amount in the shared add-value format.
 */
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class PostGameRewardItemScalingState : StateMachineBehaviour
    {
        private const string kFloatingTextPrefab = "FloatingText";
        private PostGameRewardItemView _itemView;
        private int _animatingAmount;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // The view lookup happens once per behaviour instance, while the amount is reread on
            // every entry.
            if (_itemView == null)
            {
                _itemView = animator.gameObject.GetComponent<PostGameRewardItemView>();
            }

            _animatingAmount = animator.GetInteger("AnimateAmount");
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            AnimateFloatingText();
        }

        private void AnimateFloatingText()
        {
            string text = string.Format(AppSharedStrings.AddValueString, _animatingAmount.ToString());

            FollowFloatingTextViewController floatingTextViewController = new FollowFloatingTextViewController(kFloatingTextPrefab, _itemView.transform, text, null, false);
            FollowFloatingTextViewController.Present(floatingTextViewController);
        }
    }
}
