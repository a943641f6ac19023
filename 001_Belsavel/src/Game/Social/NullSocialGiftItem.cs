/*
 * Stands in for a missing social gift by returning neutral values: zero display order and boost
 * quantity, an empty image string, and the shared null item and null currency reward objects.
 * Unlike NullWinningSymbol, its getters log nothing. Instance creates one shared copy on first
 * read, though the public constructor can still make separate instances.
 */
using Belsavel.Currency;
using Belsavel.Items;

namespace Belsavel.Game.Social
{
    public class NullSocialGiftItem : ISocialGiftAppItem
    {
        static NullSocialGiftItem _instance;

        public NullSocialGiftItem()
        {
        }

        public static NullSocialGiftItem Instance
        {
            get {
                if (_instance == null) {
                    _instance = new NullSocialGiftItem();
                }
                return _instance;
            }
        }

        public int GiftDisplayOrder
        {
            get {
                return 0;
            }
        }

        public int BoostRewardQuantity
        {
            get {
                return 0;
            }
        }

        public IItem Item
        {
            get
            {
                // Returns the shared null item instead of null.
                return NullItem.Instance;
            }
        }

        public ICurrencyReward CurrencyReward
        {
            get
            {
                // Returns the shared null currency reward, the same one NullWinningSymbol hands
                // out.
                return NullCurrencyReward.Instance;
            }
        }

        public string Image
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
