/*
 * Wraps an app item message as a social gift item. The base item and the currency reward are built
 * once in the constructor, while the image, boost quantity and display order read straight from
 * the message.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Items;

namespace Belsavel.Game.Social
{
    public class SocialGiftAppItem : ISocialGiftAppItem
    {
        private AppItemMessage _message;

        public SocialGiftAppItem(AppItemMessage message)
        {
            _message = message;
            this.Item = new Item(message.baseItem);

            // A missing reward group maps to NullCurrencyReward.Instance, so CurrencyReward is
            // never null on a constructed item.
            if (_message.currencyRewardGroup != null)
            {
                CurrencyReward = new GameCurrencyReward(_message.currencyRewardGroup);
            }
            else
            {
                CurrencyReward = NullCurrencyReward.Instance;
            }
        }


        public IItem Item { get; private set; }

        public string Image
        {
            get { return _message.image; }
        }

        public ICurrencyReward CurrencyReward { get; private set; }

        public int BoostRewardQuantity
        {
            get { return _message.boostRewardQuantity; }
        }

        public int GiftDisplayOrder
        {
            get { return _message.giftDisplayOrder; }
        }
    }
}
