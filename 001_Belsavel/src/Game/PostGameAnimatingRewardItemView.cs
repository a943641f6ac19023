/*
 * Plays a post-game reward icon's one-shot tween from a start transform to a target transform,
 * then hides the icon's reusable view when the tween completes. Configure starts loading the
 * sprite asynchronously before setting the tween endpoints.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game {
    public class PostGameAnimatingRewardItemView : MonoBehaviour, IConfigurable<IPostGameRewardAnimatingItemDataSource> {
        [SerializeField] Image _rewardImage;
        [SerializeField] TweenController _tweenController;
        [SerializeField] TweenTranslationPositions _tweenAnimator;

        public void Configure(IPostGameRewardAnimatingItemDataSource data) {
            _rewardImage.AsyncLoadSprite(data.ForegroundImageName);
            // Without both endpoints there is nothing to animate, so the item stays in place and hides when the tween ends.
            if (data.StartTransform != null && data.TargetTransform != null) {
                // The object itself is placed at the start as well, so the object and the tween's
                // start agree before playback.
                transform.position = data.StartTransform.position;
                _tweenAnimator.StartPosition = data.StartTransform.position;
                _tweenAnimator.TargetPosition = data.TargetTransform.position;
                _tweenController.PlayOneShot(Dismiss);
            }
            else {
                _tweenAnimator.StartPosition = transform.position;
                _tweenAnimator.TargetPosition = transform.position;
                _tweenController.PlayOneShot(Dismiss);
            }
        }

        private void Dismiss() {
            // Requires a ReusableView component on the same GameObject.
            GetComponent<ReusableView>().Hide();
        }
    }
}
