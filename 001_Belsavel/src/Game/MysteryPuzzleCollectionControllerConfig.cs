/*
 * Field-only settings object with no behaviour; its public fields stay null until whoever creates
 * it fills them.
 */
using System.Collections.Generic;
using BingoEvents = Belsavel.Game.BingoEvents;

namespace Belsavel.Game 
{
	public class MysteryPuzzleCollectionControllerConfig 
	{
		public IList<string> payoutsOwned;
		public IList<BingoEvents.BingoEventPayout> recentPayoutRewards;
		public string puzzleTextureName;
		public System.Action showEndComplete;
	}
}
