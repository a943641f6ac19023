/*
 * Values a package collection view controller reads: a currency id plus strings for the
 * description, prefab names, tracking name and number format.
 */
namespace Belsavel.Game.CurrencyShop
{
	public interface ICurrencyPackageCollectionViewControllerDataSource 
	{
		int CurrencyId { get; }
		string CurrencyItemPurchaseDescription { get; }
		string RegularPrefabName { get; }
		string SpecialPrefabName { get; }
		string ViewNameForTracking { get; }
		string AmountNumberFormat { get; }
	}
}
