/*
 * Mystery-chest manager for the tutorial that hands all its settings to MysteryChestManager and
 * changes only how the keys package is built. The chest count comes from
 * GetNumChestsOpenableWithKeys and the cost from GetKeyCost(0). TutorialActionEnterPostGame
 * creates it with one unopened chest and the tutorial currency manager.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.Bingo;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Belsavel.Tutorials;

namespace Belsavel.Game.Tutorials.Actions
{
	public class TutorialMysteryChestManager : MysteryChestManager
	{
		public TutorialMysteryChestManager(	int unopenedChests,
											int roomId,
											IMysteryChestPayout[] payoutList,
											int keysCurrencyId,
											int favorCurrencyId,
											int favorPerMysteryChestKey,
											ICurrencyManager currencyManager = null,
											IChangeEventController changeEventController = null)
			: base(unopenedChests, roomId, payoutList, keysCurrencyId, favorCurrencyId, favorPerMysteryChestKey, currencyManager, changeEventController)
		{
		}

		public override MysteryChestPackage GetKeysMysteryChestPackage()
		{
			int numChests = GetNumChestsOpenableWithKeys();
			ICurrencyCost cost = GetKeyCost(0);

			return new MysteryChestPackage(numChests, cost);
		}
	}
}
