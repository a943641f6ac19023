/*
 * Plays audio cues as the remaining bingo count nears zero. It records the time of the latest ball
 * call. On each change to the remaining count, it plays a countdown effect when the count is
 * within the configured threshold. Once per instance, it also schedules the few-bingos-remaining
 * voice line so that it falls between ball releases.
 */
using System;

namespace Belsavel.Game.Bingo
{
    using Audio;
    using Core;
    using GameTypeListModel = Belsavel.Core.GameContextModel<GameTypeListMessage, GameTypeList>;
    using AppConstantsModel = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>;
    using SoundDefinitionListModel = Belsavel.Core.GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>;

    public class SimulatedPlayersSoundController : IDisposable
    {
        private string _voicePrefix;
        /// <summary>
        /// Set once the notice has been scheduled; it is never cleared, so the notice plays at most
        /// once per controller.
        /// </summary>
        private bool _remainingBingoSoundPlayed = false;
        private float _lastBallCalledTime;

        private GameType _gameType;

        private IBallCaller _ballCaller;
        private ISimulatedPlayers _simulatedPlayers;

        public SimulatedPlayersSoundController(string voicePrefix, int gameTypeId, ISimulatedPlayers simulatedPlayers, IBallCaller ballCaller)
        {
            _gameType = GameTypeListModel.Instance.LoadById (gameTypeId);
            _voicePrefix = voicePrefix;
            _remainingBingoSoundPlayed = false;
            _ballCaller = ballCaller;
            // Both subscriptions are removed in Dispose.
            _ballCaller.BallsCalled += HandleBallsCalled;
            _simulatedPlayers = simulatedPlayers;
            _simulatedPlayers.NumberOfBingosLeftChanged += HandleNumberOfBingosLeftChanged;
        }

        public void Dispose()
        {
            if (_ballCaller != null) {
                _ballCaller.BallsCalled -= HandleBallsCalled;
                _ballCaller = null;
            }
            
            if (_simulatedPlayers != null) {
                _simulatedPlayers.NumberOfBingosLeftChanged -= HandleNumberOfBingosLeftChanged;
                _simulatedPlayers = null;
            }
        }

        private void HandleBallsCalled(Ball[] balls)
        {
            // Unity frame time, the same clock used to place the notice.
            _lastBallCalledTime = UnityEngine.Time.time;
        }

        /// <summary>
        /// A count of 0 plays nothing, so the countdown sounds only for counts from 1 up to
        /// CountdownStartsAtBingosRemaining.
        /// </summary>
        private void HandleNumberOfBingosLeftChanged(int bingosLeftCount)
        {
            if (bingosLeftCount > 0 &&
                bingosLeftCount <= AppConstantsModel.Instance.CountdownStartsAtBingosRemaining) {
                AudioController.Instance.PlaySFX ("final_bingos_countdown");
                
                if (!_remainingBingoSoundPlayed) {
                    
                    // The window runs from the gap after the last call to the point where the
                    // notice would still finish before the next release. For example, with the
                    // last call at 100, a gap of 1, SecondsPerRelease 5 and a length of 2, the
                    // window is 101 to 103.
                    var earliestStartTime = _lastBallCalledTime + AppConstantsModel.Instance.FewBingosRemainingNoticeGap;
                    var earliestEndTime = _lastBallCalledTime + _gameType.SecondsPerRelease - AppConstantsModel.Instance.FewBingosRemainingNoticeLength;
                    var delay = 0f;
                    var currentTime = UnityEngine.Time.time;

                    // Using those numbers, a current time of 100.5 gives a delay of 0.5 and 102
                    // gives 0. A time of 104 gives 101 + 5 - 104 = 2, which moves the notice to
                    // the next window's start.
                    if (currentTime < earliestStartTime) {
                        delay = earliestStartTime - currentTime;
                    } else if (currentTime > earliestEndTime) {
                        
                        // Play the sound in the next round then.
                        delay = earliestStartTime + _gameType.SecondsPerRelease - currentTime;
                    }
                    
                    PlaySoundForBingosRemaining(delay);
                    _remainingBingoSoundPlayed = true;
                }
            }
        }

        private void PlaySoundForBingosRemaining(float delay=0f)
        {
            // The file is looked up from the notice key combined with this controller's voice
            // prefix.
            var file = SoundDefinitionListModel.Instance.MapKeyToFile ("fewBingosRemainingNotice", _voicePrefix);
            AudioController.Instance.PlaySFX (file, delay: delay);
        }
    }
}
