/*
 * A HUD icon that shows the active event's countdown and icon. It reads state from a data source
 * and forwards taps to a delegate. Configure stores both and refreshes at once. Refresh hides the
 * container when the event is not visible; otherwise it sets or stops the countdown and loads the
 * icon only when the name changes.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.BingoEvents
{
    public class BingoEventsHUDIconView : MonoBehaviour, IConfigurable<BingoEventsHUDIconViewConfig>
    {
        [SerializeField]
        private CountdownLabel _countdownLabel;

        [SerializeField]
        private GameObject _container;

        [SerializeField]
        private Image _image;

        private IBingoEventsHUDIconViewDelegate _delegate;
        private IBingoEventsHUDIconViewDataSource _dataSource;


        public void Configure(BingoEventsHUDIconViewConfig config)
        {
            _delegate = config.Delegate;
            _dataSource = config.DataSource;

            Refresh();
        }

        public void Refresh()
        {
            // Refresh reads _dataSource, so Configure must have run before it is called.
            if (!_dataSource.IsVisible)
            {
                _container.SetActive(false);
                return;
            }

            _container.SetActive(true);

            if (_dataSource.TimeRemaining > 0)
            {
                // Refresh is handed to the countdown as a callback, so the label can make this
                // view re-evaluate its state.
                _countdownLabel.SetupCountdown(_dataSource.TimeRemaining, TimeUtils.FormatDayOrHMSString, null, Refresh);
            }
            else
            {
                // With no time left, any running countdown is stopped instead of counting from
                // zero.
                _countdownLabel.StopCountdown();
            }

            // The sprite is compared by name so that the same icon is not reloaded on every
            // refresh.
            if (!_dataSource.IconImage.Equals(_image.sprite.name))
            {
                _image.AsyncLoadSprite(_dataSource.IconImage);
            }
        }

        public void OnButtonPressed()
        {
            _delegate.OnBingoEventsButtonPressed();
        }
    }
}
