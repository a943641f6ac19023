/*
 * Animates one reward item along a Bezier curve toward a target. Configure resets the tween and
 * sets the curve end to the data source's world position, converted into _image's local space. It
 * then starts the tween after a delay scaled by the item's sibling index. When the tween
 * completes, the delegate is told and the dismiss sound plays.
 */
namespace Belsavel.Game
{
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Audio;
    
public class DailyBonusItemConfig
{
    public IDailyBonusItemViewDataSource viewDataSource;
    public IDailyBonusItemViewDelegate viewDelegate;
}

public class DailyBonusItemView : MonoBehaviour, IConfigurable<DailyBonusItemConfig>
{
    [SerializeField] private BezierCurve _curve;
    [SerializeField] private RectTransform _image;
    [SerializeField] private TweenController _tweenController;
    [SerializeField] private float _animateDelayMagnitude;
    [SerializeField] private string _audioOnDismiss;

    private IDailyBonusItemViewDataSource _viewDataSource;
    private IDailyBonusItemViewDelegate _viewDelegate;

    public void Configure(DailyBonusItemConfig config)
    {
        _tweenController.ResetController();
        _viewDataSource = config.viewDataSource;
        _viewDelegate = config.viewDelegate;

        // InverseTransformPoint turns the world-space target into _image's local space, which is
        // the space the curve target is given in.
        _curve.Target = _image.InverseTransformPoint(_viewDataSource.TargetWorldPosition);
        // This staggers the items: sibling index 3 with _animateDelayMagnitude 0.1 starts after 3
        // × 0.1 = 0.3, while index 0 starts at once.
        CoroutineHelper.DoAfterDelay(transform.GetSiblingIndex() * _animateDelayMagnitude, DelayPerformAnimation);
    }

    private void DelayPerformAnimation(bool manualStop)
    {
        _tweenController.PlayOneShot(HandleAnimationComplete);
    }

    private void HandleAnimationComplete()
    {
        // The delegate is notified before the sound plays.
        _viewDelegate.HandleAnimationComplete();
        AudioController.Instance.PlaySFX(_audioOnDismiss, 1f, 0f);
    }
}
}
