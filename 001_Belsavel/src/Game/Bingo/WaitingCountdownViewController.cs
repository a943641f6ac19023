/*
 * Presents and drives the dialog for a WaitingCountdown. Present queues ShowView on the
 * ViewPresentationManager, and ShowView loads or reuses the dialog, fills it with the character
 * and a random waiting tip, starts tip rotation and subscribes to time updates. Each update is
 * rounded up to whole seconds and, on a new number, refreshes the text and may play a voice sound.
 * Dismiss, called directly or on finish, cancels the load and hides the view, and OnViewDismiss
 * undoes the subscriptions.
 */
using System.Collections;
using UnityEngine;

using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI;

namespace Belsavel.Game.Bingo
{
    public class WaitingCountdownViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        ReusableView _view;
        ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();
        WaitingCountdownView _waitingCountdownView;
        WaitingTip _waitingTip;
        WaitingCountdown _waitingCountdown;
        CoroutineHelper _tipImageRotationCoroutineHelper;
        string _characterImageName;
        /// <summary>
        /// Last whole-second value shown. It starts at zero so that repeated updates within the
        /// same second can be skipped.
        /// </summary>
        int _cachedCountdownNumber;
        string _voicePrefix;

        public WaitingCountdownViewController(WaitingCountdown waitingCountdown, string characterImageName, string voicePrefix)
        {
            // Picked once per controller, so the same tip stays up for the whole countdown.
            _waitingTip = GameContextModel<WaitingTipListMessage, WaitingTipList>.Instance.GetRandomWaitingTip();

            _characterImageName = characterImageName;
            _voicePrefix = voicePrefix;
            _waitingCountdown = waitingCountdown;
            _waitingCountdown.FinishedCountdown += HandleFinishedCountdown;
        }

        private void HandleFinishedCountdown()
        {
            Dismiss();
        }
        
        public void Dismiss()
        {
            // Unsubscribing first keeps a later finish from calling Dismiss again on this
            // controller.
            _waitingCountdown.FinishedCountdown -= HandleFinishedCountdown;
            
            _viewLoadRequest.Cancel();
            // Takes ShowView off the presentation queue in case it has not run yet.
            ViewPresentationManager.Instance.Remove(ShowView);
            if (_view != null)
            {
                _view.Hide();
            }
        }

        public static void Present(WaitingCountdownViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            _viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>("WaitingCountdownDialog", (ReusableView view) => {
                _view = view;
                _waitingCountdownView = _view.GetComponent<WaitingCountdownView>();
                
                _waitingCountdownView.SetCharacterImage(_characterImageName);
                
                // Without tip data there is no tip to show. Rotation starts only when there are
                // states, since the loop takes a modulo of the length.
                if (_waitingTip != null)
                    _waitingCountdownView.SetTipTextLocalizationKey(_waitingTip.LocalizationKey);
                if (_waitingTip != null && _waitingTip.TipStates.Length > 0)
                {
                    _tipImageRotationCoroutineHelper = CoroutineHelper.StartCoroutine(TipStateRotationLoop());
                }
                
                // Subscribed only after the view exists, so HandleWaitTimeUpdated has a view to
                // update. OnViewDismiss removes this handler again.
                _waitingCountdown.WaitTimeUpdated += HandleWaitTimeUpdated;

                _view.SubscribeToViewEvents(this);
                _view.Show();
            });
        }

        public void OnViewDismiss (GameObject view)
        {
            _waitingCountdown.WaitTimeUpdated -= HandleWaitTimeUpdated;
            
            if (_tipImageRotationCoroutineHelper != null)
            {
                _tipImageRotationCoroutineHelper.Stop();
            }
            
            ViewPresentationManager.Instance.Remove(ShowView);
            
            if (_view != null)
            {
                _view.UnsubscribeToViewEvents(this);
                _view = null;
            }
        }

        IEnumerator TipStateRotationLoop()
        {
            int currentIndex = 0;
            while (true)
            {
                // The modulo cycles through the states. With three states the indices go 0, 1, 2,
                // 0 and so on, showing one state per AnimationDurationPerImage seconds.
                TipState currentTipState = _waitingTip.TipStates[currentIndex % _waitingTip.TipStates.Length];
                _waitingCountdownView.SetTipState(currentTipState);

                currentIndex++;
                yield return new WaitForSeconds(_waitingTip.AnimationDurationPerImage);
            }
        }

        void HandleWaitTimeUpdated(float updatedWaitTime)
        {
            if (_waitingCountdownView == null)
            {
                return;
            }
            
            // Rounds up, so 2.3 seconds remaining shows 3 and the display reaches 0 only when no
            // time is left.
            int newCountdownNumberRemaining = (int)System.Math.Ceiling( (double)updatedWaitTime );
            if (_cachedCountdownNumber == newCountdownNumberRemaining)
            {
                return;
            }
            
            _cachedCountdownNumber = newCountdownNumberRemaining;
            
            int maxSoundNumber = GameContextModel<AppConstantsMessage, AppConstants>.Instance.CountdownMaxSoundNumber;
            
            // The character animates in at the number equal to CountdownMaxSoundNumber. From there
            // down, each new number plays its keyed sound; for example, with a max of 3, the keys
            // are countdownNumber3, then 2, 1 and 0.
            if (_cachedCountdownNumber == maxSoundNumber)
            {
                _waitingCountdownView.AnimateInCharacter();
            }
            
            if (_cachedCountdownNumber <= maxSoundNumber)
            {
                string countdownNumberSoundKey = string.Format ("countdownNumber{0}", _cachedCountdownNumber);
                string soundToPlay = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile (countdownNumberSoundKey, _voicePrefix);
                AudioController.Instance.PlaySFX (soundToPlay);
            }
            
            _waitingCountdownView.UpdateWithNewCountdownTimeLeft(_cachedCountdownNumber);
        }
    }
}
