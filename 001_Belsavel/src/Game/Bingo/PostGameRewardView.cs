/*
 * Drives the post-game reward screen by pairing an animator state machine with a data source and a
 * delegate. Configure copies texts and images from the data source; OnViewShowBegin pushes flags
 * and counts into the state machine, plays sounds, hands containers to the delegate and then calls
 * LateInitialize. Animator states registered in Awake call back into the delegate to animate items
 * or open dialogs. Delegate callbacks such as purchase success and dialog close fire triggers back
 * into the state machine. Configure must run before the view is shown; otherwise showing only logs
 * a warning.
 */
using System;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Game.Tournament;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Bundles the data source and delegate that Configure copies into the view.
    /// </summary>
    public class PostGameRewardViewConfiguration
    {
        public IPostGameRewardViewDataSource dataSource;
        public IPostGameRewardViewDelegate viewDelegate;

        public PostGameRewardViewConfiguration(IPostGameRewardViewDataSource dataSource, IPostGameRewardViewDelegate viewDelegate)
        {
            this.dataSource = dataSource;
            this.viewDelegate = viewDelegate;
        }
    }

    /// <summary>
    /// Its behaviour is split between animator state callbacks registered in Awake and prefab
    /// button handlers, all routed through _adapter.
    /// </summary>
    public class PostGameRewardView : MonoBehaviour, IConfigurable<PostGameRewardViewConfiguration>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        // Top
        [SerializeField]
        private FontController _bingoCalledNumberText;
        [SerializeField]
        private GameObject _bingoCalledNumberLabelContainer;
        [SerializeField]
        private GameObject _bingoCalledNumberLabelNoBingoContainer;
        // Middle
        [SerializeField]
        private FontController _numberDaubsText;
        [SerializeField]
        private FontController _numberBingosLabel;
        [SerializeField]
        private FontController _cardsBingoedLabel;
        // Bottom
        [SerializeField]
        private FontController _mysteryChestsEarnedText;
        [SerializeField]
        private FontController _keysToSpendToUnlockText;
        [SerializeField]
        private FontController _gemChestsLockedText;
        [SerializeField]
        private FontController _gemChestsToUnlockText;
        [SerializeField]
        private FontController _gemsToSpendToUnlockText;

        // Reward Dialog
        [SerializeField]
        private FontController _specialHeader;
        [SerializeField]
        private FontController _specialTicketLabel;

        [SerializeField]
        private Image _characterImage;
        [SerializeField]
        private Image _needMoreKeysCharacterImage;

        [SerializeField]
        private GameObject _rewardContainer;
        [SerializeField]
        private GameObject _collectibleContainer;

        [SerializeField]
        private FontController _tournamentRoundText;
        [SerializeField]
        private FontController _tournamentRoundScoreText;

        // Reward Item Animation Start Transform
        [SerializeField]
        private Transform _rewardAnimationStartTransform;
        [SerializeField]
        private Transform _mysteryChestRewardAnimationStartTransform;

        /// <summary>
        /// Fetched from the same GameObject in Awake. Every parameter, trigger and state name used
        /// below must exist in its animator controller.
        /// </summary>
        private AnimatorStateMachineAdapter _adapter;
        /// <summary>
        /// Both are null until Configure runs. OnViewShowBegin checks only _dataSource, and the
        /// button handlers assume both are set.
        /// </summary>
        private IPostGameRewardViewDataSource _dataSource;
        private IPostGameRewardViewDelegate _viewDelegate;

        // MonoBehaviour Methods

        void Awake()
        {
            // Get references to State Machine
            _adapter = GetComponent<AnimatorStateMachineAdapter>();
            // Setup StateMachine
            _adapter.AddAnimatorStateCallback("SomeBingosOpeningChest", AnimatorStateEventBitmask.StateEnter, AnimateRewardItems, HashType.Tag);

            // Unlike the tag-matched registration above, this one and the rest match by state
            // short name.
            _adapter.AddAnimatorStateCallback("CompletedAll", AnimatorStateEventBitmask.StateEnter, HandleCompleteAll, HashType.ShortName);

            // Four different mystery chest idle states share one handler, so entering any of them
            // starts the mystery chest item animation from its own start transform.
            _adapter.AddAnimatorStateCallback("MysteryChestOpenIdle", AnimatorStateEventBitmask.StateEnter, AnimateMysteryChestRewardItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("MysteryChestClosedIdle", AnimatorStateEventBitmask.StateEnter, HandleKeysMysteryChestShown, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("MysteryChestCollectibleOpenIdle", AnimatorStateEventBitmask.StateEnter, AnimateMysteryChestRewardItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("MysteryChestOpenMoreChestIdle", AnimatorStateEventBitmask.StateEnter, AnimateMysteryChestRewardItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("MysteryChestCollectibleOpenMoreIdle", AnimatorStateEventBitmask.StateEnter, AnimateMysteryChestRewardItems, HashType.ShortName);
            // These states open dialogs through the delegate. The state machine then waits for the
            // matching close trigger fired from HandleCollectibleDialogClosed or
            // HandleLimitedTimeMainDialogClosed.
            _adapter.AddAnimatorStateCallback("ShowCollectibleDialog", AnimatorStateEventBitmask.StateEnter, HandleCollectibleItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("ShowLimitedTimeMainDialog", AnimatorStateEventBitmask.StateEnter, HandleLimitedTimeMainDialog, HashType.ShortName);

            // Subscribe to View Events
            GetComponent<ViewShowHideHelper>().Subscribe(this);
        }

        /// <summary>
        /// Mirrors the Subscribe in Awake so the helper drops its reference to this view when it is
        /// destroyed.
        /// </summary>
        void OnDestroy()
        {
            // Unsubscribe from View Events
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        // IConfigurable Methods

        public void Configure(PostGameRewardViewConfiguration data)
        {
            // Stored first because the rest of Configure and every later handler read these
            // fields.
            _viewDelegate = data.viewDelegate;
            _dataSource = data.dataSource;
            // Counts arrive as integers and are converted here. Most other texts arrive already
            // formatted as strings from the data source.
            _numberDaubsText.text = _dataSource.BingoGameResult.numberOfDaubs.ToString();
            _mysteryChestsEarnedText.text = _dataSource.MysteryChestsEarned;
            _keysToSpendToUnlockText.text = _dataSource.KeysToSpendToUnlock;

            _bingoCalledNumberText.text = _dataSource.BingoGameResult.BingoCalledNumber;

            // Also called from HandleTransactionSuccess so gem texts refresh after a purchase.
            UpdateGemUnlockStrings();
            _numberBingosLabel.text = _dataSource.BingoGameResult.numberOfBingos.ToString();
            _cardsBingoedLabel.text = _dataSource.BingoGameResult.numberOfCardsBingoed.ToString();

            // Overwritten only when non-empty; otherwise the text already in the prefab stays.
            if (!string.IsNullOrEmpty(_dataSource.SpecialHeaderText))
            {
                _specialHeader.text = _dataSource.SpecialHeaderText;
            }

            if (!string.IsNullOrEmpty(_dataSource.SpecialTicketLabelText))
            {
                _specialTicketLabel.text = _dataSource.SpecialTicketLabelText;
            }

            // Both character images load the same sprite asynchronously, so they may appear after
            // the view is already visible.
            _characterImage.AsyncLoadSprite(_dataSource.CharacterImageName);
            _needMoreKeysCharacterImage.AsyncLoadSprite(_dataSource.CharacterImageName);
            // Exactly one of these two containers is active, chosen by HasBingoed.
            _bingoCalledNumberLabelContainer.SetActive(_dataSource.HasBingoed);
            _bingoCalledNumberLabelNoBingoContainer.SetActive(!_dataSource.HasBingoed);
            
            // Unlike the special texts, the tournament texts are assigned even when empty.
            _tournamentRoundScoreText.text = _dataSource.TournamentRoundScoreText;
            _tournamentRoundText.text = _dataSource.TournamentRoundText;
        }

        // IViewEvents

        public void OnViewShowBegin(GameObject viewObject)
        {
            // A null data source means Configure never ran. The view then skips all state setup,
            // sounds and delegate calls.
            if (_dataSource == null)
            {
                Debug.LogWarning("PostGameRewardView - not configured correctly!");
                return;
            }

            // All parameters are set before LateInitialize at the end, so the initial state can
            // branch on them.
            _adapter.SetBool("HasEnergyBet", _dataSource.HasEnergyBet);
            _adapter.SetBool("IsTournament", _dataSource.IsTournament);
            

            // For example, with 0 bingos the RewardsAnimating trigger is not set, and the no-bingo
            // voice line plays instead.
            int numberOfBingos = _dataSource.BingoGameResult.numberOfBingos;
            _adapter.SetInteger("NumberOfBingos", numberOfBingos);
            UpdateMysteryChestStateMachineValues();
            // The generic rewards sound always plays here with an empty prefix. A second sound is
            // then chosen by bingo count and keyed with the room's VoicePrefix.
            Audio.AudioController.Instance.PlaySFX(GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("rewards", string.Empty), 1.0f, 0.0f);
            if (numberOfBingos > 0)
            {
                Audio.AudioController.Instance.PlaySFX(GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("showRewardsWithBingos", _dataSource.VoicePrefix), 1.0f, 0.0f);

                _adapter.SetTrigger("RewardsAnimating");
            }
            else
            {
                Audio.AudioController.Instance.PlaySFX(GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("showRewardsWithNoBingos", _dataSource.VoicePrefix), 1.0f, 0.0f);
            }

            // The delegate fills these containers with reward and collectible item views before
            // the state machine starts animating them.
            _viewDelegate.PresentRewardCollection(_rewardContainer);
            _viewDelegate.PresentCollectibleCollection(_collectibleContainer);

            // Call LateInitialize to show correct states based off of the Values passed above
            _adapter.LateInitialize();
        }

        // Public Methods

        // Touch Responders from Prefab GameObject

        public void HandleContinueButtonPressed()
        {
            // The buttons only set triggers. Whether pressing them changes anything is decided by
            // the animator's current state.
            _adapter.SetTrigger("ContinuePressed");
        }

        public void HandleSkipButtonPressed()
        {
            _adapter.SetTrigger("SkipPressed");
        }

        public void HandleOpenKeyMysteryChests()
        {
            // Both purchase paths pass HandleTransactionSuccess as the callback. No failure
            // callback is passed here, so a failed purchase leaves the state machine unchanged.
            _viewDelegate.OpenKeyMysteryChests(HandleTransactionSuccess);
        }

        public void HandleOpenGemMysteryChests()
        {
            _viewDelegate.OpenGemMysteryChests(HandleTransactionSuccess);
        }

        public void HandleMoreKeysButtonPressed()
        {
            // Only opens the store. Any new keys reach the state machine later, through
            // UpdateMysteryChestStateMachineValues.
            _viewDelegate.OpenKeysStoreDialog();
        }

        // Private Methods

        private void HandleTransactionSuccess()
        {
            // Chest counts are re-read before ContinuePressed fires, so the transition taken after
            // a purchase sees the new values rather than the stale ones.
            UpdateMysteryChestStateMachineValues();
            UpdateGemUnlockStrings();
            _adapter.SetTrigger("ContinuePressed");
        }

        // Updating Code for the _adapter
        private void AnimateRewardItems()
        {
            // Entered through any state tagged SomeBingosOpeningChest. Items start from
            // _rewardAnimationStartTransform, while mystery chest items use their own transform.
            _viewDelegate.AnimateBingoChestRewardItems(_rewardAnimationStartTransform);
        }
        private void AnimateMysteryChestRewardItems()
        {
            _viewDelegate.AnimateMysteryChestRewardItems(_mysteryChestRewardAnimationStartTransform);
        }
        private void HandleCompleteAll()
        {
            // Fires on entering CompletedAll, the point where the delegate is told the post-game
            // flow is finished.
            _viewDelegate.HandlePostGameComplete();
        }

        private void HandleCollectibleItems()
        {
            _viewDelegate.OpenPostGameCollectibleDialog(HandleCollectibleDialogClosed);
        }

        private void HandleLimitedTimeMainDialog()
        {
            // If the delegate reports the dialog was not shown, the close handler runs at once, so
            // the state machine does not wait for a close that never comes.
            bool shown = _viewDelegate.OpenLimitedTimeDialog(HandleLimitedTimeMainDialogClosed);
            if (!shown)
            {
                HandleLimitedTimeMainDialogClosed();
            }
        }
        private void HandleLimitedTimeMainDialogClosed()
        {
            _adapter.SetTrigger("LimitedTimeMainDialogClosed");
        }
        private void HandleCollectibleDialogClosed()
        {
            _adapter.SetTrigger("CollectibleDialogClosed");
        }

        private void HandleKeysMysteryChestShown()
        {
            _viewDelegate.HandleKeysMysteryChestShown();
        }

        private void UpdateMysteryChestStateMachineValues()
        {
            // Shared by show and purchase success. Note that the NumberOfMoreCollectibleItems
            // parameter is fed from NumberOfGemCollectibleItems.
            _adapter.SetInteger("NumberOfUnopenedChests", _dataSource.NumberOfUnopenedChests);
            _adapter.SetBool("CanOpenKeyMysteryChests", _dataSource.CanOpenKeyMysteryChests);
            _adapter.SetInteger("NumberOfCollectibleItems", _dataSource.NumberOfCollectibleItems);
            _adapter.SetInteger("NumberOfMoreCollectibleItems", _dataSource.NumberOfGemCollectibleItems);
            
            _adapter.SetInteger("NumberOfLimitedTimeRewards", _dataSource.NumberOfLimitedTimeEventRewards);
        }

        private void UpdateGemUnlockStrings()
        {
            // Gem texts come already formatted from the data source, so refreshing just reassigns
            // them.
            _gemChestsLockedText.text = _dataSource.GemChestsLocked;
            _gemChestsToUnlockText.text = _dataSource.GemChestsToUnlock;
            _gemsToSpendToUnlockText.text = _dataSource.GemsToSpendToUnlock;
        }
    }
}
