/*
 * Mystery chest contract: the unopened chest count with its total key cost, two package getters, a
 * check and an open method for a package, and registration of payout modifiers.
 */
using Belsavel.Currency;

namespace Belsavel.Game.MysteryChest
{
	public interface IMysteryChestManager
	{
		int UnopenedChests { get; }
		ICurrencyCost TotalUnopenedChestsKeyCost { get; }

		MysteryChestPackage GetKeysMysteryChestPackage ();
		MysteryChestPackage GetFavorMysteryChestPackage ();

		bool CanOpenChestPackage (MysteryChestPackage chestPackage);
		MysteryChestPackageRewards OpenChestPackage (MysteryChestPackage chestPackage);
		void AddPayoutModifier (IMysteryChestPayoutModifier payoutModifier);
	}
}
