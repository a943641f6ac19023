/*
 * Struct that groups the store view's delegate, data source, tab navigation config and currency
 * id.
 */
namespace Belsavel.Game.CurrencyShop
{
	using Belsavel.UI;

	using UnityEngine;

	public struct CurrencyStoreViewConfig
	{
		public ICurrencyStoreViewDelegate viewDelegate;
		public ICurrencyStoreViewDataSource viewDataSource;
		public TabNavigatedViewConfig tabViewConfig;
		public int currencyId;
	}
}
