/*
 * Gets a currency id together with the GameObject views built for its packages, for presentation.
 */
namespace Belsavel.Game.CurrencyShop
{
	using System.Collections.Generic;
	using UnityEngine;

	public interface ICurrencyPackageCollectionViewDelegate 
	{
		void PresentPackageList (int currencyId, List<GameObject> packageItemViews);
	}
}
