/*
 * Sets up the bingo-room animator in the sandbox from the cached game data: the card count, and
 * how many cards to auto-daub when the autoDaub flag is set.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game.Sandbox {
	public class SandboxInitBingoRoomStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState {
		public bool autoDaub = true;

		public IBingoRoomStateDataSource DataSource { get; set; }
		public IBingoRoomStateDelegate Delegate { get; set; }

		protected override void HandleStateEntered() {
			// Auto-daubs every card but one, so 4 cards give 3, and a single card gives 0, which
			// turns CanAutoDaub off.
			int autoDaubCount = autoDaub ? GameContextModel<GameDataMessage, BingoGameData>.Instance.GameData.Cards.Length - 1 : 0;
			AnimatorWrapper.SetInteger("CardCount", GameContextModel<GameDataMessage, BingoGameData>.Instance.GameData.Cards.Length);
			AnimatorWrapper.SetInteger("AutoDaubCount", autoDaubCount);
			AnimatorWrapper.SetBool("CanAutoDaub", autoDaubCount > 0);
		}
	}
}
