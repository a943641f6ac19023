
namespace Belsavel.Shop
{
    /// <summary>
    /// The possible types of store products.
    /// </summary>
    public enum StoreProductType
    {
        /// <summary>
        /// Zero is the default for an unset value.
        /// </summary>
        None = 0,

        Favor_IAPV1 = 1,

        Bundle = 2,

        /// <summary>
        /// The gap after Bundle groups package kinds from 10 upward and single items at 20, so a
        /// new kind should join the range it belongs to.
        /// </summary>
        FavorPackage = 10,
        CoinPackage = 11,
        EnergyPackage = 12,
		FoodPackage = 13,
		Item = 20,
    }
}
