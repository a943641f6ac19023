/*
 * Animator state for a tournament's pregame. On entry it moves the HUD to the pregame view and
 * opens the tournament hub dialog, passing false as the last argument. It then plays the hub entry
 * sound for the room's voice prefix. Tapping continue sets the TournamentPregameContinue trigger,
 * and leaving or destroying the state disposes the dialog.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Game.Bingo;
namespace Belsavel.Game.Tournament
{
    public class TournamentPregameStateMachineBehavior : AppStateMachineBehaviour, IBingoRoomState
    {
        const string kTournamentHubContinue = "TournamentPregameContinue";
		const string kEnterTournamentHubSoundFile = "enterTournamentHub";

        public IBingoRoomStateDataSource DataSource { get; set; }
        public IBingoRoomStateDelegate Delegate { get; set; }

        private IDisposable _disposableObject = null;

        protected override void HandleStateEntered()
        {
            DataSource.BingoGameHUD.GoToTournamentPregame();
            ITournamentRoomData tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById (DataSource.TournamentId);
            _disposableObject = TournamentManagerFactory.GetManager().PresentTournamentHubDialog(tournamentData.TournamentId, DataSource.Room.DisplayName, HandleContinueTapped, false);
			AudioController.Instance.PlaySFX (
				GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile (kEnterTournamentHubSoundFile, DataSource.Room.VoicePrefix));
        }

        protected override void HandleStateExitedOrDestroyed()
        {
            if (_disposableObject != null)
            {
                // Cleared after disposing, so a second exit does not dispose the dialog twice.
                _disposableObject.Dispose();
                _disposableObject = null;
            }
        }

        void HandleContinueTapped()
        {
            this.AnimatorWrapper.SetTrigger(kTournamentHubContinue);
        }
    }
}
