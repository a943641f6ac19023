/*
 * The view for a mystery puzzle event in progress. Configure stores the delegate and data source,
 * writes the button text and the incomplete body text into every body label, and starts every
 * countdown with the time left. It also shows only the objects whose notice type the data source
 * reports as active. When the show animation ends, the animator receives a trigger named after the
 * current state.
 */
using Belsavel.Core;
using Belsavel.LimitedTimeEvents;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.BingoEvents
{
    public class MysteryPuzzleEventView : MonoBehaviour, IConfigurable<MysteryPuzzleEventViewConfig>, IViewEventSubscriber,IViewShowEndSubscriber
    {
        [SerializeField]
        private CountdownLabel[] _countdownLabels;

        [SerializeField]
        private BingoEventNoticeTypeViewObject[] _noticeTypeViewMap;

        [SerializeField]
        private FontController[] _incompleteBodyTexts;

        [SerializeField]
        private FontController _buttonText;

        [SerializeField]
        private Animator _animtor;

        private IMysteryPuzzleEventViewDelegate _delegate;
        private IMysteryPuzzleEventViewDataSource _dataSource;

        void Awake()
        {
            GetComponent<ViewShowHideHelper>().Subscribe(this);
        }

        void OnDestroy()
        {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        public void Configure(MysteryPuzzleEventViewConfig data)
        {
            _delegate = data.viewDelegate;
            _dataSource = data.viewDataSource;

            _buttonText.text = data.viewDataSource.ButtonText;

            // Every label gets the same text, so several layouts can share one data source.
            for (int i = 0; i < _incompleteBodyTexts.Length; ++i)
            {
                _incompleteBodyTexts[i].text = data.viewDataSource.BodyTextIncomplete;
            }

            for (int i = 0; i < _countdownLabels.Length; ++i)
            {
                _countdownLabels[i].SetupCountdown(data.viewDataSource.TimeLeft);
            }

            // Each mapped object is toggled on its own; several entries with the same notice type
            // all follow that type's state.
            for (int i = 0; i < _noticeTypeViewMap.Length; i++)
            {
                var noticeType = _noticeTypeViewMap[i].noticeType;
                var active = data.viewDataSource.IsNoticeTypeActive(noticeType);
                _noticeTypeViewMap[i].gameObject.SetActive(active);
            }
        }

        public void OnViewShowEnd(GameObject view)
        {
            // The trigger name is the string form of CurrentState, so the animator's triggers must
            // match those names exactly.
            _animtor.SetTrigger(_dataSource.CurrentState.ToString());
        }

        public void HandleMainButtonPressed()
        {
            _delegate.HandleMainButtonPressed();
        }
    }
}
