/*
 * Four data sources for the currency package collection controller, one per currency. Each
 * supplies a currency id read from the shared game constants, a purchase description format
 * string, prefab names for the regular packages and for the last, special package, a page name for
 * tracking, and a number format for amounts. The store controller's CurrencyStoreViewModel lists
 * the coins, gems and tickets models. The keys model reads its id from a different constants model
 * and uses its own prefab names.
 */
using Belsavel.CurrencyShop;
using Belsavel.Game.CurrencyShop;
using Belsavel.Core;

namespace Belsavel.Game.CurrencyShop
{
    public class CoinsCurrencyStoreItemModel : ICurrencyPackageCollectionViewControllerDataSource
    {            
        const string kCoinsStoreRegularPrefabName = "CurrencyStorePackageNormal";
        const string kCoinsStoreSpecialPrefabName = "CurrencyStorePackageSpecial";

        /// <summary>
        /// The controller compares this id with FavorCurrencyId to pick between the regular and
        /// favor tracking and error paths; coins take the regular path.
        /// </summary>
        public int CurrencyId { get { return GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.CashCurrencyId; } }
        public string CurrencyItemPurchaseDescription { get { return AppSharedStrings.CoinPurchaseDescription; } }
        public string RegularPrefabName { get { return kCoinsStoreRegularPrefabName; } }
        public string SpecialPrefabName { get { return kCoinsStoreSpecialPrefabName; } }
        public string ViewNameForTracking { get { return "CoinStoreDialogView"; } }
        /// <summary>
        /// The standard .NET format "n0" adds group separators and drops decimals, so 12500 becomes
        /// "12,500" in an en-US culture.
        /// </summary>
        public string AmountNumberFormat { get { return "n0"; } }

    }
    public class GemsCurrencyStoreItemModel : ICurrencyPackageCollectionViewControllerDataSource
    {
        const string kGemsStoreRegularPrefabName = "CurrencyStorePackageNormal";
        const string kGemsStoreSpecialPrefabName = "CurrencyStorePackageSpecial";

        /// <summary>
        /// This id equals FavorCurrencyId, so the controller tracks these purchases with the full
        /// product list. A failed purchase here shows an error message instead of switching tabs.
        /// </summary>
        public int CurrencyId { get { return GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId; } }
        public string CurrencyItemPurchaseDescription { get { return AppSharedStrings.GemPurchaseDescription; } }
        public string RegularPrefabName { get { return kGemsStoreRegularPrefabName; } }
        public string SpecialPrefabName { get { return kGemsStoreSpecialPrefabName; } }
        public string ViewNameForTracking { get { return "GemStoreDialogView"; } }
        public string AmountNumberFormat { get { return string.Empty; } }
    }

    public class KeysCurrencyStoreItemModel : ICurrencyPackageCollectionViewControllerDataSource
    {            
        /// <summary>
        /// Unlike the other three models, keys use their own regular and special prefab names.
        /// </summary>
        const string kKeysStoreRegularPrefabName = "KeysStorePackageRegular";
        const string kKeysStoreSpecialPrefabName = "KeysStorePackageSpecial";
        
        /// <summary>
        /// The id is read from GameContextModel&lt;AppConstantsMessage, AppConstants&gt; rather
        /// than from the shared constants model.
        /// </summary>
        public int CurrencyId { get { return GameContextModel<AppConstantsMessage, AppConstants>.Instance.KeysCurrencyId; } }
        public string CurrencyItemPurchaseDescription { get { return AppSharedStrings.KeyPurchaseDescription; } }
        public string RegularPrefabName { get { return kKeysStoreRegularPrefabName; } }
        public string SpecialPrefabName { get { return kKeysStoreSpecialPrefabName; } }
        public string ViewNameForTracking { get { return "KeyMarketView"; } }
        public string AmountNumberFormat { get { return string.Empty; } }
        
    }
    public class TicketsCurrencyStoreItemModel : ICurrencyPackageCollectionViewControllerDataSource
    {
        const string kTicketsStoreRegularPrefabName = "CurrencyStorePackageNormal";
        const string kTicketsStoreSpecialPrefabName = "CurrencyStorePackageSpecial";
        
        /// <summary>
        /// Tickets use the same two prefabs as coins and gems and differ only in id, description
        /// and tracking name.
        /// </summary>
        public int CurrencyId { get { return GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId; } }
        public string CurrencyItemPurchaseDescription { get { return AppSharedStrings.TicketPurchaseDescription; } }
        public string RegularPrefabName { get { return kTicketsStoreRegularPrefabName; } }
        public string SpecialPrefabName { get { return kTicketsStoreSpecialPrefabName; } }
        public string ViewNameForTracking { get { return "TicketStoreDialogView"; } }
        public string AmountNumberFormat { get { return string.Empty; } }
    }
}
