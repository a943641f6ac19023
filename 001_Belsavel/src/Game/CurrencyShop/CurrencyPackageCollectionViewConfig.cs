/*
 * Struct that bundles the delegate and currency id used to configure a currency package collection
 * view.
 */
namespace Belsavel.Game.CurrencyShop
{
	using UnityEngine;
	using Belsavel.Game.Items;
	using Belsavel.Currency;
	using Belsavel.UI;
	using Belsavel.Core;

	public struct CurrencyPackageCollectionViewConfig
	{
		public  ICurrencyPackageCollectionViewDelegate viewDelegate;
		public int currencyId;
	}
}
