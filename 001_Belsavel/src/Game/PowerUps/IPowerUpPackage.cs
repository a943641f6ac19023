/*
 * Shop item that also reports its last purchased power-up rewards and whether the user can buy it.
 */
using System.Collections.Generic;

using Belsavel.CurrencyShop;


namespace Belsavel.Game.PowerUps
{
	public interface IPowerUpPackage : ICurrencyShopItem
	{
		Dictionary<int, int> GetLastPurchasedPowerupRewards ();
		bool CanUserPurchasePowerUpPackage ();
	}
}
