/*
 * Fills the flash tournament summary dialog from a data source and reports user actions to a
 * delegate. Configure sets the labels, starts the score tween, lets the delegate fill the reward
 * list and starts the profile image download. When the tween finishes, a won or lost animator
 * trigger follows. The show/hide helper subscription made in Awake routes show-begin to the
 * delegate, which presents the header, and routes dismiss to dropping both references.
 */
using Belsavel.Core;
using Belsavel.Rewards;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Tournament
{
  public class FlashTournamentSummaryViewConfig
  {
    public IFlashTournamentSummaryViewDataSource dataSource;
    public IFlashTournamentSummaryViewDelegate viewDelegate;
  }

  public class FlashTournamentSummaryView : MonoBehaviour, IConfigurable<FlashTournamentSummaryViewConfig>,
      IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
  {
    private const string kAnimatorTriggerYourTeamWon = "YourTeamWon";
    private const string kAnimatorTriggerYourTeamLost = "YourTeamLost";

    [SerializeField] private FontController _replayCostLabel;
    [SerializeField] private AnimatorStateMachineAdapter _animatorAdapter;
    [SerializeField] private ViewShowHideHelper _viewShowHideHelper;
    [SerializeField] private string _defaultTournamentAvatarImageName;
    [SerializeField] private ViewManager _headerViewManager;

    [Header("User Info")]
    [SerializeField] private Image _facebookProfileImage;
    [SerializeField] private RewardItemViewList _userRewardList;
    [SerializeField] private FontController _userPlacementLabel;
    [SerializeField] private FontController _userLevelLabel;

    [Header("User Score Tween")]
    [SerializeField] private TweenController _userScoreTweenController;
    [SerializeField] private TweenTextNumber _userScoreTweenTarget;

    private IFlashTournamentSummaryViewDelegate _delegate;
    private IFlashTournamentSummaryViewDataSource _dataSource;

    private void Awake()
    {
      // Paired with the Unsubscribe in OnDestroy, so the helper holds no callback into a destroyed
      // view.
      _viewShowHideHelper.Subscribe(this);
    }

    private void OnDestroy()
    {
      _viewShowHideHelper.Unsubscribe(this);
    }

    public void Configure(FlashTournamentSummaryViewConfig config)
    {
      _delegate = config.viewDelegate;
      _dataSource = config.dataSource;

      _userPlacementLabel.text = config.dataSource.UserPlacementLabel;
      _userLevelLabel.text = config.dataSource.UserLevelLabel;

      // The team score is handed to the tween target before the tween starts, and the win or loss
      // trigger waits for the tween's completion callback.
      _userScoreTweenTarget.Target = config.dataSource.UserTeamScore;
      _userScoreTweenController.PlayOneShot(HandleUserScoreTweenComplete);

      _replayCostLabel.text = config.dataSource.ReplayCostAmount;
      // _delegate must already be assigned at this point, because the delegate builds the reward
      // data and configures the list itself.
      _delegate.ConfigureRewardItemViewList(_userRewardList);

      // The download runs on CoroutineHelper rather than on this MonoBehaviour. It uses the
      // player's own Facebook id and passes _defaultTournamentAvatarImageName along with the
      // target image.
      CoroutineHelper.StartCoroutine(
        FacebookHelper.Instance.DownloadProfileImageForFbuid(FacebookManager.Instance.GetMyUserId(), "normal",
            _facebookProfileImage, _defaultTournamentAvatarImageName)
      );
    }

    public void OnViewShowBegin(GameObject view)
    {
      _delegate.PresentHeader(_headerViewManager);
    }

    public void OnViewDismiss(GameObject view)
    {
      // References are dropped on dismiss; a later tween completion then skips the win or loss
      // animation.
      _delegate = null;
      _dataSource = null;
    }

    public void OnPurchaseReplayPressed()
    {
      _delegate.HandlePurchaseReplayButtonPressed();
    }

    private void HandleUserScoreTweenComplete()
    {
      if (_dataSource == null) {
        return;
      }
      if (_dataSource.IsUserTeamWinning) {
        _animatorAdapter.SetTrigger(kAnimatorTriggerYourTeamWon);
      }
      else {
        _animatorAdapter.SetTrigger(kAnimatorTriggerYourTeamLost);
      }
    }
  }
}
