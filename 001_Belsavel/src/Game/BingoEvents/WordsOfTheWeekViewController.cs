/*
 * Presents the Words of the Week dialog for a bingo event and acts as both its data source and its
 * delegate. The notice type fixed at construction picks the button and body text, which extra
 * widgets show, what seen state is reported and what the main button does. Present queues ShowView
 * with the presentation manager. ShowView snapshots the main canvas, reuses or creates the dialog,
 * configures the view and subscribes to view and event-update callbacks. OnViewDismiss records
 * seen state and releases those subscriptions, and the letter rows are computed once in the
 * constructor from the first task's sentence and owned payouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;


namespace Belsavel.Game.BingoEvents
{
    public class WordsOfTheWeekViewController : IWordsOfTheWeekViewDelegate, IWordsOfTheWeekViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        private const string PrefabName = "WordsOfTheWeekDialog";

        #region Construction
        public WordsOfTheWeekViewController(ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventNoticeType noticeType)
        {
            // A non-bingo event gives null here, and the BingoEvent property then falls back to
            // the manager's active event.
            _bingoEvent = limitedTimeEvent as BingoEvent;
            _noticeType = noticeType;
            
            // Runs only in the constructor, so the letters reflect payouts owned at creation;
            // later event updates reconfigure the view but do not recompute them.
            SetLettersForRows();
        }
        #endregion
        
        #region IWordsOfTheWeekViewDataSource
        public string ButtonText 
        {
            get
            {
                var stringKey = string.Empty;
                // Intro, main and almost-expired notices share one label; expired and completed
                // notices each have their own.
                switch(_noticeType)
                {
                    case LimitedTimeEventNoticeType.EventNoticeTypeIntro:
                    case LimitedTimeEventNoticeType.EventNoticeTypeMainDialog:
                    case LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired:
                        stringKey = "GENERAL_WORD:PLAY_NOW";
                        break;
                    case LimitedTimeEventNoticeType.EventNoticeTypeExpired:
                        stringKey =  "GENERAL_TEXT:CONTINUE";
                        break;
                    case LimitedTimeEventNoticeType.EventNoticeTypeCompleted:
                        stringKey = "GENERAL_TEXT:COLLECT";
                        break;
                }
                return AppStrings.Instance.StringForKey(stringKey);
            }
        }
        
        public string RewardsImage 
        {
            get
            { 
                // Only the first task is shown; with no task the image is an empty string.
                var task = BingoEvent.Tasks.GetFirst();
                if (task == null)
                {
                    return string.Empty;
                }
                return task.GetCurrencyRewardImage();
            }
        }
        
        public bool ShouldShowInstructionsBubble 
        {
            get
            {
                return _noticeType == LimitedTimeEventNoticeType.EventNoticeTypeIntro;
            }
        }
        
        public long TimeLeft
        {
            get 
            {
                // Clamped at zero: an EndTime of 1000 with the current time at 1200 gives 0 rather
                // than -200.
                return Math.Max(0, BingoEvent.EndTime - TimeUtils.Now);
            }
        }
        
        public string BodyText 
        {
            get
            {
                var stringKey = string.Empty;
                switch(_noticeType)
                {
                    case LimitedTimeEventNoticeType.EventNoticeTypeIntro:
                    case LimitedTimeEventNoticeType.EventNoticeTypeMainDialog:
                    case LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired:
                        stringKey = "EVENTS:WORDS_OF_THE_WEEK_MAIN_BODY_TEXT";
                        break;
                    case LimitedTimeEventNoticeType.EventNoticeTypeExpired:
                        stringKey =  "EVENTS:WORDS_OF_THE_WEEK_EXPIRED_BODY_TEXT";
                        break;
                    case LimitedTimeEventNoticeType.EventNoticeTypeCompleted:
                        stringKey = "EVENTS:WORDS_OF_THE_WEEK_COMPLETED_BODY_TEXT";
                        break;
                }
                return AppStrings.Instance.StringForKey(stringKey);
            }
        }
        
        public string RewardAmountText
        { 
            get 
            {
                return RewardAmount.ToString();
            }
        }
        
        public bool ShouldShowTimeLeft 
        {
            get
            {
                if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeCompleted)
                {
                    return false;
                }
                return true;
            }
        }
        
        public bool ShouldShowPriceSlash 
        {
            get
            {
                return _noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired;
            }
        }
        
        public bool ShouldEnableCloseButton
        {
            get
            {
                // Disabled only for completed notices, so that dialog is closed through the main
                // button's collect flow.
                return !(_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeCompleted);
            }
        }
        #endregion
        #region private members
        
        private ICurrencyReward CurrencyReward 
        {
            get
            {
                // The reward comes from the first task, which picks the payer or non-payer reward;
                // with no task a NullCurrencyReward stands in and supplies the amount.
                var task = BingoEvent.Tasks.GetFirst();
                if (task == null)
                {
                    return NullCurrencyReward.Instance;
                }
                return task.CurrencyReward;
            }
        }
        
        private long RewardAmount {
            get {
                return CurrencyReward.GetSingularCurrencyAmount().Amount;
            }
        }
        #endregion
        
        #region Presentation
        public static void Present(WordsOfTheWeekViewController controller, ViewPresentation viewPresentation)
        {
            // Wraps ShowView in a presentation action so the manager decides when it runs;
            // OnViewDismiss later removes it by the same ShowView reference.
            var presentationAction = new LimitedTimeEventsPresentCompleteViewAction<WordsOfTheWeekViewController>(controller.ShowView);
            ViewPresentationManager.Instance.Push(presentationAction, viewPresentation);
        } 
        
        private void ShowView()
        {
            // take a snapshot
            MainCanvasSnapshotter.PauseAndDisplay();
            
            // The snapshot is taken before the dialog is fetched, and the rest runs in the
            // callback once the dialog is available, so _reusableDialog and _view stay unset until
            // then.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(PrefabName, delegate(ReusableDialog reusableDialog)
            {
                _reusableDialog = reusableDialog;
                _view = reusableDialog.GetComponent<WordsOfTheWeekView>();
                ConfigureView();
                
                reusableDialog.SubscribeToViewEvents(this);
                reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                // Paired with the removal in OnViewDismiss, so updates reach this controller only
                // while the dialog is up.
                BingoEventDelegate.OnLimitedTimeEventUpdated += HandleOnLimitedTimeEventUpdated;
                reusableDialog.Show(); 
            });
        }
        
        private void ConfigureView()
        {
            // Does nothing when the dialog has no WordsOfTheWeekView, or before ShowView has run.
            if (_view == null)
            {
                return;
            }
            var config = new WordsOfTheWeekViewConfig 
            {
                viewDataSource = this,
                viewDelegate = this
            };
            
            _view.Configure(config);
        }
        
        #endregion
        #region Managing Event Seen Status
        private void UpdateDialogSeenState()
        {
            // Completed notices report nothing here. This runs on dismiss and on each event update
            // while the view exists, so the manager can be told more than once.
            if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeIntro)
            {
                LimitedTimeEventManager.Instance.OnEventIntroDialogSeen(BingoEvent);
            }
            if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeMainDialog)
            {
                LimitedTimeEventManager.Instance.OnEventMainDialogSeen(BingoEvent);
            }
            if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired)
            {
                LimitedTimeEventManager.Instance.OnEventAlmostExpiredDialogSeen(BingoEvent);
            }
            if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired)
            {
                LimitedTimeEventManager.Instance.OnEventExpiredDialogSeen(BingoEvent);
            }
        }
        #endregion
        #region IViewDismissSubscriber
        
        public void OnViewDismiss(GameObject view)
        {
            // Seen state is recorded before the close event is broadcast and recent rewards are
            // cleared; then each subscription made in ShowView is released.
            UpdateDialogSeenState();
            EventManager.Broadcast(new AppLimitedTimeDialogClosedEvent());
            BingoEventRecentRewardsRegistry.ClearRecentlyRewardedPayouts();

            ViewPresentationManager.Instance.Remove(ShowView);
            _reusableDialog.UnsubscribeToViewEvents(this);
            BingoEventDelegate.OnLimitedTimeEventUpdated -= HandleOnLimitedTimeEventUpdated;
        }
        #endregion
        #region Letters
        private void SetLettersForRows()
        {
            var task = BingoEvent.Tasks.GetFirst();
            if (task == null)
            {
                _lettersForRows = new IList<string>[0];
                return;
            }
            var countMap = new CountMap<string>(task.PayoutsOwned);
            // Each newline-separated part of the sentence becomes one row.
            var sentenceComponents = task.WordsOfWeekSentence.Split('\n');
            _lettersForRows = new IList<string>[sentenceComponents.Length];
            for (var i = 0; i < sentenceComponents.Length; i++)
            {
                var stringAsCharArray = sentenceComponents[i].ToCharArray();
                var lettersStrings = new List<string>();
                for (var j = 0; j < sentenceComponents[i].Length; j++)
                {
                    var letterString = stringAsCharArray[j].ToString();
                    var letterTokenCount = countMap.GetCount(letterString);
                    // Example: owned payouts A and B with the row "AA B" give A, placeholder,
                    // space, B; the first A uses the only A token and the second finds none.
                    // Spaces are always kept as they are.
                    if (letterTokenCount <= 0 && !letterString.Equals(" "))
                    {
                        letterString = AppStrings.Instance.StringForKey("EVENTS:WORDS_OF_THE_WEEK_EMPTY_LETTER");
                    }
                    // The decrement uses the string after any replacement, so a missing letter is
                    // charged to the placeholder, not to the letter.
                    countMap.Decrement(letterString);
                    lettersStrings.Add(letterString);
                }
                _lettersForRows[i] = lettersStrings;
            }
        }
        
        public IList<string> GetLettersForRow(int rowIndex)
        {
            // Rows outside the computed range get an empty array.
            if (!ListExtensions.ContainsIndex(_lettersForRows, rowIndex))
            {
                return new string[0];
            }
            return _lettersForRows[rowIndex];
        }
        #endregion
        
        #region IWordsOfTheWeekViewDelegate
        public void HandleMainButtonPressed()
        {
            // The manager is told of the press before either branch runs.
            LimitedTimeEventManager.Instance.OnEventNoticeOKButtonPressed(BingoEvent);
            if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeCompleted)
            {
                // Completed notices show the win view at once; hiding this dialog waits until that
                // view is dismissed.
                var scratchWinController = new ScratcherWinViewController(RewardsImage, 
                                                                          (int)RewardAmount, 
                                                                          AppSharedStrings.GeneralTextCongratulations,
                                                                          HandleOnRewardsViewDismissed);
                ScratcherWinViewController.Present(scratchWinController, ViewPresentation.Immediate);
            }
            else
            {
                _reusableDialog.Hide();
                // Expired notices only close; other notices also send the player to the highest
                // room lobby when on the world map.
                if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired)
                {
                    return;
                }
                // take the user to the next most appropriate place
                if (ApplicationController.Instance.IsInWorldMap)
                {
                    var goTo = new GameActionGoToHighestRoomLobbyInWorld();
                    goTo.Execute();
                }
            }

        }
        
        #endregion
        
        #region OnbingoEventUpdated
        
        private void HandleOnLimitedTimeEventUpdated (bool forceUpdate, ILimitedTimeEventDelegate lteDelegate)
        {
            // Updates before the view exists are ignored, and the handler's arguments are not
            // used.
            if (_view == null)
            {
                return;
            }
            ConfigureView();
            UpdateDialogSeenState();
        }
        #endregion
        
        #region RewardsViewDelegate
        
        private void HandleOnRewardsViewDismissed()
        {
            // Marks the task completed and collects the event's rewards before hiding the dialog.
            LimitedTimeEventManager.Instance.HandleTaskCompletedInEvent(BingoEvent);
            LimitedTimeEventManager.Instance.CollectEventCompletedRewards(BingoEvent.EventId);
            _reusableDialog.Hide();
        }
        #endregion
        
        public BingoEvent BingoEvent
        {
            get
            { 
                // Falls back lazily to the manager's active event the user can join when the
                // constructor's cast gave null; an active event that is not a BingoEvent leaves it
                // null.
                if (_bingoEvent == null)
                {
                    _bingoEvent = LimitedTimeEventManager.Instance.ActiveEventUserCanParticipateIn() as BingoEvent;
                }
                return _bingoEvent;
            }
        }
        
        
        private BingoEvent           _bingoEvent;
        
        private ReusableDialog                      _reusableDialog;
        /// <summary>
        /// Fixed for this controller's life; every text choice and branch above reads it.
        /// </summary>
        private LimitedTimeEventNoticeType          _noticeType;
        
        private WordsOfTheWeekView                  _view;
        private IList<string>[]                     _lettersForRows;
    }
}
