/*
 * Animator state for re-entering a tournament's pregame. On entry it moves the HUD to the pregame
 * re-entry view and opens the tournament hub dialog for the room's tournament, passing true as the
 * last argument. Tapping continue sets the TournamentPregameContinue trigger, and leaving or
 * destroying the state disposes the dialog handle.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Game.Bingo;
namespace Belsavel.Game.Tournament
{
    public class TournamentPregameReEntryStateMachineBehavior : AppStateMachineBehaviour, IBingoRoomState
    {
        const string kTournamentHubContinue = "TournamentPregameContinue";

        public IBingoRoomStateDataSource DataSource { get; set; }
        public IBingoRoomStateDelegate Delegate { get; set; }

        private IDisposable _tournamentHubViewControllerDisposable = null;

        protected override void HandleStateEntered()
        {
            DataSource.BingoGameHUD.GoToTournamentPregameReentry();
            ITournamentRoomData tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById (DataSource.TournamentId);
            // The handle is kept so the dialog can be disposed when the state ends.
            _tournamentHubViewControllerDisposable = TournamentManagerFactory.GetManager().PresentTournamentHubDialog(tournamentData.TournamentId, DataSource.Room.DisplayName, HandleContinueTapped, true);
        }

        protected override void HandleStateExitedOrDestroyed()
        {
            if (_tournamentHubViewControllerDisposable != null)
            {
                _tournamentHubViewControllerDisposable.Dispose();
                _tournamentHubViewControllerDisposable = null;
            }
        }

        void HandleContinueTapped()
        {
            this.AnimatorWrapper.SetTrigger(kTournamentHubContinue);
        }
    }
}
