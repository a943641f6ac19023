
/*
 * Item definitions placed on the cell board: identity and level range from the base interfaces,
 * footprint, prefab and behaviours, timing, income, prices in several forms, storage, limited time
 * and unlock state, loot and handling flags, parts, entities and a reward item, plus purchase
 * calls. Two smaller contracts let a cell's item report whether it can upgrade and to which item
 * id, and announce the upgrade before and after it happens.
 */
namespace Belsavel.Items
{
    using UnityEngine;
    using Belsavel.CellBoard;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
    using Belsavel.Currency;
    using Belsavel.Game;
    using Belsavel.Rewards;

    public interface ICellBoardItem : ILevelRangeInfo, IItemIdInfo {
        string NamePlural { get; }
        int Category { get; }
        int SubCategory { get; }
        int Width { get; }
        int Height { get; }
        IntVector2 Size { get; }
        int TileCount { get; }
        string PrefabName { get; }
        string[] Behaviours { get; }
        int Maturity { get; }
        int Income { get; }
        string Thumbnail { get; }
        string InteractiveThumbnail { get; }
        int SellingPrice { get; }
        int Cost { get; }
        int CashCost { get; }
        int FavorCost { get; }
        int PresaleCost { get; }
        /// <summary>
        /// Costs appear both as plain ints and as ICurrencyCost values; LegacyCurrencyCost is
        /// paired with LegacyCurrencyType.
        /// </summary>
        int LegacyCurrencyCost { get; }
        CurrencyType LegacyCurrencyType { get; }
        ICurrencyCost CurrencyCost { get; }
        ICurrencyCost FertilizeCurrencyCost { get; }
        ICurrencyReward CurrencyReward { get; }
        int RequirementItemId { get; }
        int Group { get; }
        int Subgroup { get; }

        int BuildMaturity { get; }
        int BuildFertilizeCost { get; }
        int MaxAllowed { get; }
        int StorageType { get; }
        int StorageCapacity { get; }
        bool IsStorage { get; }
        long LimitedEndTime { get; }
        bool IsLimitedTimeItem { get; }
        bool IsUnlocked { get; }
        bool NeedsEarlyUnlock { get; }
        bool IsOnSale { get; }
        bool IsOnBoardItem { get; }
        bool IsLootCash { get; }
        bool IsLootExp { get; }
        bool IsLootFavor { get; }
        bool IsCashItem { get; }
        bool IsExpired { get; }
        bool IsEarlyUnlocked { get; }
        bool IsLoot { get; }
        bool IsStorable { get; }
        bool IsNonSellable { get; }
        bool IsNonMovable { get; }
        ItemPartMessage[] Parts { get; }
        EntityMessage[] Entities { get; }
        RewardItemMessage RewardItem { get; }

        bool HasEntity(int entityId);
        
        /// <summary>
        /// Purchase is separate from CanPurchase, which a caller can check first.
        /// </summary>
        bool CanPurchase();
        void Purchase();
    }

    public interface ICellBoardItemUpgradeDataSource
    {
        bool CanUpgrade(Cell cell);
        int UpgradedItemId(Cell cell);
    }

    public interface ICellBoardItemUpgradeDelegate
    {
        /// <summary>
        /// Called before and after a cell's item is upgraded.
        /// </summary>
        void CellItemWillUpgrade(Cell cell);
        void CellItemUpgraded(Cell cell);
    }
}
