/*
 * SimulatedViewConfig carries preformatted text and flags, and SimulatedPlayersView displays them.
 * Configure stores the config, hides the bingo pop-up and picks one of two containers. In the
 * extra-ball state it shows the balls-left container; otherwise it shows the bingos-left container
 * with the people and card counts. Each refresh plays its tween once, and the win-pattern buttons
 * follow shouldShowWinPatterns. The view subscribes to show events through a ViewShowHideHelper,
 * so each show resets the pop-up tween's clip time.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game {
    public class SimulatedViewConfig {
        /// <summary>
        /// Both flags default to false, so a config with only texts set shows the bingos-left
        /// container and hides the win-pattern buttons.
        /// </summary>
        public bool shouldShowWinPatterns = false;
        public bool isExtraBallState = false;
        public string bingosLeftCountText;
        public string peopleInRoomText;
        public string cardsInPlayText;
        public string extraBallCountText;
    }

    public class SimulatedPlayersView : MonoBehaviour, IConfigurable<SimulatedViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber {
        [SerializeField] GameObject _bingoLeftContainer;
        [SerializeField] GameObject _ballsLeftContainer;
        [SerializeField] GameObject[] _winPatternButtonContainers;
        [SerializeField] FontController _bingoLeftLabel;
        [SerializeField] FontController _peopleInRoomLabel;
        [SerializeField] FontController _cardsInPlayLabel;
        [SerializeField] GameObject _playerGotBingoPopUp; 
        [SerializeField] FontController _playerGotBingoLabel;
        [SerializeField] FontController _extraBallsLeftLabel;
        [SerializeField] TweenController _bingoPopUpTweenController;
        [SerializeField] TweenController _bingoLeftTweenController;
        [SerializeField] TweenController _extraBallsTweenController;
        [SerializeField] float _idleClipTimeForBingoPopup;

        SimulatedViewConfig _simulatedViewConfig;

        void Awake() {
            // GetOrAddComponent makes sure the helper exists, and OnDestroy fetches the same
            // component to unsubscribe.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }

        void OnDestroy() {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        public void Configure(SimulatedViewConfig config) {
            _simulatedViewConfig = config;

            // Hidden on every Configure so that an earlier pop-up does not linger;
            // ShowPlayerGotBingoPopUp turns it back on.
            _playerGotBingoPopUp.SetActive(false);
            if (_simulatedViewConfig.isExtraBallState) {
                _bingoLeftContainer.SetActive(false);
                _ballsLeftContainer.SetActive(true);
                RefreshExtraBallStats();
            }
            else {
                _bingoLeftContainer.SetActive(true);
                _ballsLeftContainer.SetActive(false);
                RefreshActiveStats();
            }

            for (int i = 0; i < _winPatternButtonContainers.Length; i++) {
                _winPatternButtonContainers[i].SetActive(config.shouldShowWinPatterns);
            }
        }

        public void OnViewShowBegin(GameObject view) {
            // Resets the pop-up tween to the serialized clip time each time the view begins
            // showing.
            _bingoPopUpTweenController.ClipTime = _idleClipTimeForBingoPopup;
        }

        void RefreshExtraBallStats() {
            _extraBallsLeftLabel.text = _simulatedViewConfig.extraBallCountText;
            _extraBallsTweenController.PlayOneShot();
        }

        void RefreshActiveStats() {
            _bingoLeftLabel.text = _simulatedViewConfig.bingosLeftCountText;
            _peopleInRoomLabel.text = _simulatedViewConfig.peopleInRoomText;
            _cardsInPlayLabel.text = _simulatedViewConfig.cardsInPlayText;
            _bingoLeftTweenController.PlayOneShot();
        }

        public void ShowPlayerGotBingoPopUp(string gotBingoText) {
            _playerGotBingoPopUp.SetActive(true);
            _playerGotBingoLabel.text = gotBingoText;
            _bingoPopUpTweenController.PlayOneShot();
        }
    }
}
