/*
 * HUD callbacks for the home, info, settings and win pattern actions and the called-ball table
 * toggle, plus handing over the ball train and scratcher subviews.
 */
namespace Belsavel.Game {
	using Belsavel.Game.Bingo;
	using Belsavel.Game.Collectibles;
    using UnityEngine;

    public interface IGameHUDViewDelegate {
        void OnHomeButtonPressed();
		void OnInfoButtonPressed();
        void OpenSettingsDialog();
        void OpenWinPattern();
		void PresentBallTrainView(BallTrainView ballTrainView);
		void PresentScratcherHUDView(ScratcherHUDView scratcherHUDView);
		void OnBallCalledTableToggleButtonClicked();
    }
}
