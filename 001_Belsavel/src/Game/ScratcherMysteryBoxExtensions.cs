/*
 * Chooses the payouts to show on the scratcher cards from the result of a mystery-box play.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game.MysteryBox;
using Belsavel.LorreNo;
using UnityEngine;

namespace Belsavel.Game {
	public static class ScratcherMysteryBoxExtensions {
		/// <summary>
		/// When the selected payout is a valid winner, it fills two slots and is removed from the
		/// pool, and the remaining slots are filled with random distinct reward-bearing payouts
		/// before the list is shuffled. With selectAmount 3 and winner A, the result is A, A and
		/// one other payout in random order. Without a valid winner, every slot is a random
		/// distinct pick.
		/// </summary>
		public static List<IMysteryBoxPayout> SelectScratcherPayouts(this PlayMysteryBoxResult result, int selectAmount) {
			List<IMysteryBoxPayout> scratcherPayouts = new List<IMysteryBoxPayout>();
			List<IMysteryBoxPayout> winningPayouts = result.payoutPool.Where(payout => payout.HasReward);

			if (result.selectedPayout.IsValidWinningPayout()) {
				scratcherPayouts.Add(result.selectedPayout);
				scratcherPayouts.Add(result.selectedPayout);
				winningPayouts.Remove(result.selectedPayout);
			}

			for (int i = scratcherPayouts.Count; i < selectAmount; i++) {
				int randomWinner = Random.Range(0, winningPayouts.Count);
				scratcherPayouts.Add(winningPayouts[randomWinner]);
				winningPayouts.RemoveAt(randomWinner);
			}

			scratcherPayouts.Shuffle();
			return scratcherPayouts;
		}
	}
}
