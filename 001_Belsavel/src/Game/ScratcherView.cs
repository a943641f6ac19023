using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
  /// <summary>
  /// Dialog view for the scratcher mini-game; it owns the scratch effect's lifecycle, which is
  /// initialized when showing ends and disposed on dismiss, so it only runs while the dialog is
  /// fully visible.
  /// </summary>
  public class ScratcherView : MonoBehaviour, IConfigurable<ScratcherViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
  {
    private const string kAnimatorTriggerStartPlaying = "StartPlaying";

    private const string kAnimationTriggerSetupFree = "SetupFree";
    private const string kAnimationTriggerSetupPaid = "SetupPaid";

    [SerializeField]
    private CanvasGroup _canvasGroup;

    [SerializeField]
    private ViewShowHideHelper _viewShowHideHelper;

    [SerializeField]
    private Animator _animator;

    [SerializeField]
    private Image _paidbuttonCurrencyImage;

    [SerializeField]
    private FontController _paidButtonCostLabel;

    [SerializeField]
    private GameObject _rewardsContainer;

    [SerializeField]
    private ScratcherEffect _scratcherEffect;

    /// <summary>
    /// Fraction of the surface that must be scratched before completion fires; 0.75 means three
    /// quarters of the area.
    /// </summary>
    [SerializeField, Header("Settings"), Range(0f, 1f)]
    private float _completionThreshold = 0.75f;

    /// <summary>
    /// Seconds the controller waits after a win before presenting the win dialog.
    /// </summary>
    [SerializeField]
    private float _rewardedDelay = 3f;

    /// <summary>
    /// Seconds the controller waits after a loss before presenting the lose dialog.
    /// </summary>
    [SerializeField]
    private float _loserDelay = 1.5f;

    /// <summary>
    /// Progress fraction at which the scratch sound is requested; 0.2 means one fifth scratched.
    /// </summary>
    [SerializeField]
    private float _scratcherSoundProgressThreshold = 0.2f;

    private IScratcherViewDelegate _delegate;

    private IScratcherViewDataSource _dataSource;

    void IViewShowBeginSubscriber.OnViewShowBegin(GameObject view)
    {
      // Re-selects the free or paid layout on every show, because free play availability can
      // change between presentations.
      SetupScratcherState();
    }

    void IViewShowEndSubscriber.OnViewShowEnd(GameObject view)
    {
      // The effect is initialized only after the show animation ends, so it sets up against the
      // dialog's final layout.
      _scratcherEffect.Initialize();
    }

    void IViewDismissSubscriber.OnViewDismiss(GameObject view)
    {
      _scratcherEffect.Dispose();
    }

    public GameObject RewardsContainer
    {
      get { return _rewardsContainer; }
    }

    public float RewardedDelay
    {
      get { return _rewardedDelay; }
    }

    public float LoserDelay
    {
      get { return _loserDelay; }
    }

    public bool IsPlaying
    {
      get { return _scratcherEffect.IsPlaying; }
    }

    /// <summary>
    /// Configures the view behavior.
    /// </summary>
    /// <param name="config">configuration composed from controller</param>
    public void Configure(ScratcherViewConfig config)
    {
      // Delegate and data source must be set before Refresh, which reads the data source.
      _delegate = config.Delegate;
      _dataSource = config.DataSource;

      Refresh();
      // Clears any scratched state left on a reused dialog.
      _scratcherEffect.ResetScratcher();
    }

    /// <summary>
    /// Starts the behavior for rewards and scratcher effect
    /// </summary>
    public void StartPlaying()
    {
      // Trigger is set before LateInitialize so the animator processes the new state in the same
      // pass.
      _animator.SetTrigger(kAnimatorTriggerStartPlaying);
      _animator.LateInitialize();

      // The sound threshold and completion threshold are independent callbacks; the sound is
      // expected to fire before completion when the threshold values are below the completion
      // value.
      _scratcherEffect.StartScratcher(_scratcherSoundProgressThreshold,
                                      HandleScratcherProgressThresholdReached,
                                      _completionThreshold,
                                      HandleScratcherComplete);
      
    }

    /// <summary>
    /// Ends the behavior for rewards and scratcher effect
    /// </summary>
    public void EndPlaying()
    {
      // Restores input that HandleScratcherComplete disabled, so the next play can be started.
      _canvasGroup.interactable = true;
      SetupScratcherState();
      _animator.LateInitialize();
      _scratcherEffect.ResetScratcher();
    }

    /// <summary>
    /// Triggers close action
    /// </summary>
    public void OnClosePressed()
    {
      _delegate.HandleClosePressed();
    }

    /// <summary>
    /// Triggers auto reveal action
    /// </summary>
    public void OnAutoScratchPressed()
    {
      _scratcherEffect.ClearScratcher();
    }

    /// <summary>
    /// Triggers scratcher play action inside controller
    /// </summary>
    public void OnPlayScratcherPressed()
    {
      _delegate.HandlePlayScratcherPressed();
    }

    private void Awake()
    {
      _viewShowHideHelper.Subscribe(this);
    }

    private void OnDestroy()
    {
      _viewShowHideHelper.Unsubscribe(this);
    }

    /// <summary>
    /// Calls the controller handler when scratching is complete on the scratcher
    /// </summary>
    private void HandleScratcherComplete()
    {
      // Input is blocked once the card completes so no more presses reach the controller while the
      // result dialog is pending.
      _canvasGroup.interactable = false;
      _delegate.HandleScratcherCompleted();
    }
    /// <summary>
    /// Calls the controller to notify that scratcher progress threshold has been reached.
    /// </summary>
    /// <param name="progressThresholdReached">The scratcher progress threshold that was reached.</param>
    private void HandleScratcherProgressThresholdReached(float progressThresholdReached)
    {
      _delegate.HandleScratcherProgressThresholdReached(progressThresholdReached);
    }

    /// <summary>
    /// Gets the latest reward and cost information from the data source
    /// </summary>
    private void Refresh()
    {
      // Cost widgets are only updated in paid mode; in free mode they keep whatever they last
      // showed.
      if (!_dataSource.IsFree)
      {
        // Update the cost information
        _paidbuttonCurrencyImage.AsyncLoadSprite(_dataSource.PlayCostImageName);
        _paidButtonCostLabel.text = _dataSource.PlayCostString;
      }
    }

    /// <summary>
    /// Setups the scratcher state.
    /// </summary>
    private void SetupScratcherState()
    {
      string currentTrigger = _dataSource.IsFree ? kAnimationTriggerSetupFree : kAnimationTriggerSetupPaid;
      _animator.SetTrigger(currentTrigger);
      Refresh();
    }
  }
}
