/*
 * A leaderboard row for one player. The front shows name, level, total score, avatar, rank and
 * reward art; the back lists per-round scores, and the row flips to it when pressed. Configure
 * stores the data source and delegate, then Refresh pulls every value from the data source.
 * Refresh also puts the animator back on the front side and restarts the avatar download. Only the
 * prize button goes through the delegate.
 */
namespace Belsavel.Game.Tournament
{
    using UnityEngine;
    using UnityEngine.UI;

    using Belsavel.Core;
    using Belsavel.Social;
    using Belsavel.UI;

    public class FlashTournamentLeaderboardItemView : MonoBehaviour, IConfigurable<FlashTournamentLeaderboardItemViewConfig>
    {
        // constants
        const string kAnimatorBoolFlipped = "Flipped";
        const string kAnimatorTriggerReset = "Reset";

        // exposed member variables
        [SerializeField] private AnimatorStateMachineAdapter _animatorAdapter;
        [SerializeField] private string _defaultProfileImageName;

        [SerializeField][Header("Front")] private FontController _userNameLabel;
        [SerializeField] private FontController _levelLabel;
        [SerializeField] private FontController _rankLabel;
        [SerializeField] private FontController _totalScoreLabel;
        [SerializeField] private Image _avatarImage;
        [SerializeField] private Image _rankImage;
        [SerializeField] private Image _rewardImage;
        [SerializeField] private GameObject _rankLabelContainer;
        [SerializeField] private GameObject _rankImageContainer;

        [Header("Back")]
        [SerializeField] private FontController[] _backScoreLabels;

        [Header("Data")]
        [SerializeField] private Sprite[] _rankSprites;
        [SerializeField] private Sprite[] _rewardSprites;
        /// <summary>
        /// Exposed through ObjectPoolLimit so the owning controller can pass it to PrefabLoader
        /// when it releases this row.
        /// </summary>
        [SerializeField] private int _objectPoolLimit;

        // member variables
        private IFlashTournamentLeaderboardItemViewDataSource _dataSource;
        private IFlashTournamentLeaderboardItemViewDelegate _delegate;
        /// <summary>
        /// Kept so each new download can stop the previous one; two running downloads could both
        /// write into _avatarImage.
        /// </summary>
        private Coroutine _loadProfileImageCoroutine;
        private bool _flipped;

        //
        // public properties
        //
        public int ObjectPoolLimit
        {
            get { return _objectPoolLimit; }
        }

        // interface methods
        public void Configure(FlashTournamentLeaderboardItemViewConfig config)
        {
            _dataSource = config.dataSource;
            _delegate = config.viewDelegate;

            Refresh();
        }

        public void Refresh()
        {
            // A pooled row may still show its back side from earlier use, so every refresh starts
            // unflipped.
            ResetFlip();

            LoadProfileImage();

            _userNameLabel.text = _dataSource.UserName;
            _levelLabel.text    = _dataSource.UserLevel;
            _totalScoreLabel.text = _dataSource.UserScore;

            // Rank 1 maps to index 0; a rank of 0 or below is clamped to index 0. When the lookup
            // yields no sprite, the text label is shown instead, so only ranks that have sprites
            // get an image.
            int index = Mathf.Max(_dataSource.UserRank - 1, 0);
            Sprite sprite = _rankSprites.GetValueOrDefault(index);
            bool useImage = (sprite != null);

            _rankImageContainer.SetActive(useImage);
            _rankLabelContainer.SetActive(!useImage);

            if(useImage) {
                _rankImage.sprite = sprite;
            }
            else {
                _rankLabel.text = _dataSource.UserRankText;
            }

            if(_rewardImage != null) {
                // Ranks past the last reward sprite reuse it: with 3 sprites, rank 7 gives
                // Clamp(6, 0, 2) = 2.
                int rewardIndex = Mathf.Clamp(_dataSource.UserRank - 1, 0, _rewardSprites.Length - 1);
                _rewardImage.sprite = _rewardSprites.GetValueOrDefault(rewardIndex);
            }

            // The number of back labels sets how many rounds are shown; each label asks the data
            // source for its round by position.
            for(int index_ = 0; index_ < _backScoreLabels.Length; index_++)
            {
                _backScoreLabels[index_].text = _dataSource.GetRoundScore(index_);
            }
        }

        public void OnItemViewPressed()
        {
            ToggleFlip();
        }

        public void OnPrizeButtonPressed()
        {
            _delegate.HandlePrizeButtonPressed();
        }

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
        /// The Flipped bool is always updated. The Reset trigger fires only from ResetFlip, so a
        /// press animates the flip while a refresh does not.
        /// </summary>
        private void UpdateAnimator(bool reset)
        {
            _animatorAdapter.SetBool(kAnimatorBoolFlipped, _flipped);
            if(reset) {
                _animatorAdapter.SetTrigger(kAnimatorTriggerReset);
            }
        }
        private void LoadProfileImage()
        {
            // Stops the previous download before the new one starts, so a row reused for another
            // player shows only the latest avatar.
            if(_loadProfileImageCoroutine != null)
            {
                StopCoroutine(_loadProfileImageCoroutine);
            }
            _loadProfileImageCoroutine = StartCoroutine(
                FacebookHelper.Instance.DownloadProfileImageForFbuid(
                    _dataSource.FbUserId, "square", _avatarImage, _defaultProfileImageName
                )
            );
        }
    }
}
