/*
 * Has the same PresentPackageList signature as ICurrencyPackageCollectionViewDelegate, declared
 * separately for the store view.
 */
namespace Belsavel.Game.CurrencyShop
{
	using System.Collections.Generic;
	using UnityEngine;

	public interface ICurrencyStoreViewDelegate 
	{
		void PresentPackageList (int currencyId, List<GameObject> packageItemViews);
	}
}
