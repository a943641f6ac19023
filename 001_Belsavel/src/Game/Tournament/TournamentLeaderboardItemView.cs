/*
 * Displays one tournament leaderboard row that flips between a front face and a back face through
 * an animator. Configure stores the data source and calls Refresh. Refresh resets the flip,
 * restarts the avatar download and copies every value from the data source into labels, toggles
 * and containers. Fields under the "Optional" headers are null-checked before use, while the other
 * serialized references are used directly. Clicks only toggle the flip state.
 */
using Belsavel.Core;
using Belsavel.Game.Social;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Tournament
{
  [RequireComponent(typeof(AnimatorStateMachineAdapter))]
  public class TournamentLeaderboardItemView : MonoBehaviour, IConfigurable<ITournamentLeaderboardItemViewDataSource>
  {
    /// <summary>
    /// These names must match the parameter names in the animator that AnimatorStateMachineAdapter
    /// drives.
    /// </summary>
    private const string kAnimatorBoolFlipped = "Flipped";
    private const string kAnimatorTriggerReset = "Reset";

    [SerializeField]
    private AnimatorStateMachineAdapter _animatorAdapter;

    [SerializeField]
    private Image _avatarImage;

    [SerializeField]
    private string _defaultProfileImageName;
    
    [SerializeField]
    private int _objectPoolLimit;

    [SerializeField]
    [Header("Front Container")]
    private FontController _frontUserNameLabel;

    [SerializeField]
    private FontController _frontUserScoreLabel;

    [SerializeField]
    private Toggle[] _frontRoundToggles;

    [SerializeField]
    [Header("Optional Front Container")]
    private Image _rankBadgeImage;
  
    [SerializeField]
    private FontController _frontUserLevelLabel;

    [SerializeField]
    private FontController _frontUserRankLabel;
    
    [SerializeField]
    private GameObject _meTagContainer;
  
    [SerializeField]
    private GameObject _inTournamentContainer;
  
    [SerializeField]
    private GameObject _notInTournamentContainer;
  
    [SerializeField]
    private FontController _notInTournamentLabel;

    [SerializeField]
    [Header("Back Container")]
    private FontController[] _roundScoreLabels;
    
    [SerializeField]
    private FontController _cardsPlayedLabel;

    [SerializeField]
    [Header("Optional Sprites")]
    private Sprite[] _rankSprites;

    private ITournamentLeaderboardItemViewDataSource _dataSource;
    private Coroutine _loadProfileImageCoroutine;

    private bool _flipped;

    /// <summary>
    /// The item view controller reads this limit when it returns the view's GameObject to the
    /// prefab pool.
    /// </summary>
    public int ObjectPoolLimit { get { return _objectPoolLimit; } }

    public void Configure(ITournamentLeaderboardItemViewDataSource dataSource)
    {
      _dataSource = dataSource;
      Refresh();
    }

    public void Refresh()
    {
      // The flip is reset on every refresh so a reused row starts on its front face.
      ResetFlip();
      LoadProfileImage();

      _frontUserNameLabel.text = _dataSource.UserName;

      _frontUserScoreLabel.text = _dataSource.UserScore;
      int completedRounds = _dataSource.CompletedRounds;
      for (int i = 0; i < _frontRoundToggles.Length; i++)
      {
        // The first CompletedRounds toggles are switched on. With 3 toggles and 2 completed
        // rounds, the result is on, on, off.
        _frontRoundToggles[i].SetIsOn(i < completedRounds);
      }

      if (_frontUserRankLabel != null)
      {
        _frontUserRankLabel.text = _dataSource.UserRankText;
      }

      if (_rankBadgeImage != null)
      {
        // Ranks are 1-based and sprites are 0-based, so rank 1 uses sprite 0. A rank of 0 or
        // below, or one past the sprite array, goes through GetValueOrDefault.
        int rankIndex = _dataSource.UserRank - 1;
        _rankBadgeImage.sprite = _rankSprites.GetValueOrDefault(rankIndex);
      }

      if (_frontUserLevelLabel != null)
      {
        _frontUserLevelLabel.text = _dataSource.UserLevel;
      }
      
      if (_meTagContainer != null)
      {
        _meTagContainer.SetActive(_dataSource.IsUser);
      }
      
      if (_inTournamentContainer != null)
      {
        _inTournamentContainer.SetActive(_dataSource.IsInTournament);
      }
      
      if (_notInTournamentContainer != null)
      {
        _notInTournamentContainer.SetActive(!_dataSource.IsInTournament);
        // The label is written only when its container is assigned, so both are expected to be set
        // together.
        _notInTournamentLabel.text = _dataSource.NotInTournamentText;
      }
      
      _cardsPlayedLabel.text = _dataSource.CardsPlayed;
      for (int i = 0; i < _roundScoreLabels.Length; i++)
      {
        _roundScoreLabels[i].text = _dataSource.GetRoundScore(i);
      }
    }

    // Event handlers

    public void OnItemViewClick()
    {
      ToggleFlip();
    }

    // Primitives

    private void ResetFlip()
    {
      _flipped = false;
      UpdateAnimator(true);
    }
    
    private void ToggleFlip()
    {
      _flipped = !_flipped;
      UpdateAnimator(false);
    }
    
    /// <summary>
    /// Resetting also fires the Reset trigger. Toggling changes only the Flipped bool.
    /// </summary>
    private void UpdateAnimator(bool reset)
    {
      _animatorAdapter.SetBool(kAnimatorBoolFlipped, _flipped);
      if (reset)
      {
        _animatorAdapter.SetTrigger(kAnimatorTriggerReset);
      }
    }
    
    private void LoadProfileImage()
    {
      if (_loadProfileImageCoroutine != null)
      {
        // Stopping the earlier download keeps an image for a previous data source from landing on
        // this row after a refresh.
        StopCoroutine(_loadProfileImageCoroutine);
      }
      
      _loadProfileImageCoroutine = StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(_dataSource.FbUserId, "square", _avatarImage, _defaultProfileImageName, true));
    }
  }
}
