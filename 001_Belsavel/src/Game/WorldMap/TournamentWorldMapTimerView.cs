/*
 * Switches the world-map tournament canvas between its loading text and a running countdown. Which
 * one shows depends on the data source it is configured with.
 */
namespace Belsavel.Game.WorldMap
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;

    /// <summary>
    /// The countdown canvas over the tournament area of the world map.
    /// </summary>
    public class TournamentWorldMapTimerView : MonoBehaviour, IConfigurable<ITournamentWorldMapTimerViewDataSource>
    {
        [SerializeField]
        private CountdownLabel _countdownLabel = null;
        [SerializeField]
        private GameObject _loadingText = null;

        public void Configure(ITournamentWorldMapTimerViewDataSource dataSource)
        {
            // The data source is read once per call, so the canvas keeps this choice until
            // Configure runs again.
            bool showLoadingText = dataSource.ShouldShowLoadingText;
            _loadingText.SetActive(showLoadingText);
            _countdownLabel.gameObject.SetActive(!showLoadingText);
            // Stops the earlier countdown first, so an old one does not keep running when the
            // canvas turns to its loading text or restarts with a new time.
            _countdownLabel.StopCountdown();
            if (!showLoadingText)
            {
                _countdownLabel.SetupCountdown(dataSource.RemainingTime, TimeUtils.FormatDayOrHMSString);
            }
        }
    }
}
