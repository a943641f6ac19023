/*
 * Sells a fixed bundle of power-ups, chosen by an IPowerUpGenerator, for a single currency amount.
 * A package is built from a PowerUpPackageMessage that must pass IsValidPowerUpPackage. It keeps
 * the generator that will later pick and grant the power-ups. Purchase runs the CanPurchase
 * checks, has the generator create and store the rewards, then spends the full cost. It records a
 * change event that ties the rewards and the cost to one hash, and reports back through the
 * callbacks. The outcome of the latest attempt stays in _lastPurchaseError and
 * _lastPurchasedPowerUpCounts.
 */
#region using directives

using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.CurrencyShop;
using Belsavel.Game.Bingo;
using Belsavel.Game.Items;
using Belsavel.Game.PowerUp.ChangeEvents;
using Belsavel.Items;
using Belsavel.Shop;
using UnityEngine;
using Belsavel.Currency;

#endregion

namespace Belsavel.Game.PowerUps
{
    [Serializable]
    public class PowerUpPackage : IPowerUpPackage, ICurrencyShopItem
    {
        #region Constants

        /// <summary>
        /// This string is passed to the success callback. The public error constants below are
        /// passed to the error callback and kept in _lastPurchaseError.
        /// </summary>
        private const string kPurchaseSuccessString = "Success!!!!";
        public const string kPurchaseErrorInvalidPackage = "InvalidPowerUpPackage";
        public const string kPurchaseErrorNoPowerUpGenerator = "NoPowerUpGenerator";
        public const string kPurchaseErrorInvalidPowerUps = "InvalidPowerUpSetup";
        public const string kPurchaseErrorUserCannotAfford = "UserCannotAfford";

        #endregion

        #region Private Properties

        PowerUpPackageMessage _message;
        ICurrencyCost _currencyCost;
        ICurrencyCost _discountedCost;
        string _lastPurchaseError;
        /// <summary>
        /// Maps power-up id to the count granted by the latest successful Purchase. It stays null
        /// until a purchase succeeds.
        /// </summary>
        Dictionary<int, int> _lastPurchasedPowerUpCounts;
        IPowerUpGenerator _powerUpGenearator;

        #endregion

        #region Constructors

        /// <summary>
        /// A valid message is non-null, has a cost with exactly one currency amount, and names an
        /// item id that ItemFactory accepts as an IAppItem. The single amount is what lets the
        /// price getters call GetSingularCurrencyAmount.
        /// </summary>
        public static bool IsValidPowerUpPackage(PowerUpPackageMessage message)
        {
            if (message == null)
            {
                return false;
            }

            if (message.cost == null)
            {
                return false;
            }

            if(message.cost.currencyAmounts.Length != 1)
            {
                return false;
            }

            if(!ItemFactory.IsValid<IAppItem>(message.itemId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throws UnityException for a message that fails the validity check, so every instance has
        /// a usable cost and item. The generator may be null here; it is only checked at purchase
        /// time.
        /// </summary>
        public PowerUpPackage(PowerUpPackageMessage packageMessage, IPowerUpGenerator powerUpGenerator)
        {
            if(!IsValidPowerUpPackage(packageMessage))
            {
                throw new UnityException("Tried to create a power up package with an invalid message!!! Fataling something is wrong.");
            }
            _powerUpGenearator = powerUpGenerator;
            _message = packageMessage;
            _currencyCost = new GameCurrencyCost(_message.cost);

            // A null discounted cost becomes NullCurrencyCost.Instance, so Discount can read it
            // without a null check.
            if (_message.discountedCost != null)
            {
                _discountedCost = new GameCurrencyCost(_message.discountedCost);
            }
            else
            {
                _discountedCost = NullCurrencyCost.Instance;

            }
            _lastPurchaseError = string.Empty;
        }

        #endregion

        #region IPowerUp Implementation

        /// <summary>
        /// Each access loads the item again through ItemFactory using the message's item id. Item,
        /// RewardAmount and ItemId do the same on every read.
        /// </summary>
        public IAppItem AppItem
        {
            get
            {
                return ItemFactory.LoadById<IAppItem>(_message.itemId);
            }
        }

        public IItem Item
        {
            get
            {
                return ItemFactory.LoadById<IItem>(_message.itemId);
            }
        }

        public string Name
        {
            get
            {
                return _message.name;
            }
        }

        /// <summary>
        /// Takes the one currency amount in the cost and casts it to int.
        /// </summary>
        public int Price
        {
            get
            {
                return (int)_currencyCost.GetSingularCurrencyAmount().Amount;
            }
        }

        public string PriceString
        {
            get
            {
                // The n0 format adds group separators and no decimals in the current culture, so
                // 12500 shows as 12,500 under en-US.
                return Price.ToString("n0");
            }
        }

        public string PriceImage
        {
            get
            {
                ICurrencyAmount cost = _currencyCost.GetSingularCurrencyAmount();
                return cost.GetCurrencyThumbnail();
            }
        }

        public string PriceCurrencyName
        {
            get
            {
                return _currencyCost.GetSingularCurrencyAmount().GetCurrencyName();
            }
        }

        /// <summary>
        /// The item quantity is how many power-ups one purchase generates. Purchase passes it to
        /// the generator as rewardAmount.
        /// </summary>
        public int RewardAmount
        {
            get
            {
                return Item.Quantity;
            }
        }

        public CurrencyType RewardType
        {
            // All rewards are PowerUps
            get
            {
                return CurrencyType.PowerUp;
            }
        }

        public int ItemId
        {
            get
            {
                return Item.ItemId;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The checks run in this order and stop at the first failure, whose error constant is
        /// stored: can the user afford the cost, is there a generator, and can that generator
        /// produce a power-up.
        /// </summary>
        private bool CanPurchase()
        {
            if(!CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(_currencyCost))
            {
                _lastPurchaseError = kPurchaseErrorUserCannotAfford;
                return false;
            }

            if(_powerUpGenearator == null)
            {
                _lastPurchaseError = kPurchaseErrorNoPowerUpGenerator;
                return false;
            }

            if(!_powerUpGenearator.CanGeneratePowerUp())
            {
                _lastPurchaseError = kPurchaseErrorInvalidPowerUps;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The event records the full cost, not the discounted one. It also carries the package
        /// item id, the purchase hash and the granted counts, and is stamped with the same time
        /// used to build the hash.
        /// </summary>
        private IChangeEvent CreatePurchaseChangeEvent(string hash, long now, Dictionary<int, int> powerUpIdsAdded)
        {
            GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage();
            message.InitializeFromICurrencyCost(_currencyCost);
            IChangeEvent changeEvent =  new BuyPowerUpPackageChangeEventMessage(ItemId, hash, powerUpIdsAdded, message);
            changeEvent.ChangeEventMessage.time = now;
            return  changeEvent;
        }

        #endregion

        #region IPowerUpPackage Implementation

        public Dictionary<int, int> GetLastPurchasedPowerupRewards()
        {
            return _lastPurchasedPowerUpCounts;
        }
        /// <summary>
        /// No store product id or type is given, because this package is paid for through the
        /// currency manager rather than a platform store.
        /// </summary>
        public string ProductId
        {
            get
            {
                return string.Empty;
            }
        }

        public StoreProductType ProductType
        {
            get
            {
                return StoreProductType.None;
            }
        }

        /// <summary>
        /// Returns 0 unless the discounted cost has exactly one currency amount; otherwise it
        /// returns that amount as an int.
        /// </summary>
        public int Discount
        {
            get
            {
                if(_discountedCost.CurrencyAmounts.Length != 1)
                {
                    return 0;
                }
                return (int)_discountedCost.GetSingularCurrencyAmount().Amount;
            }
        }

        public string Image
        {
            get
            {
                return _message.imageName;
            }
        }

        public StoreProductBannerType BannerType
        {
            get
            {
                return StoreProductBannerType.None;
            }
        }

        public void Purchase(System.Action<string> successCallback, System.Action<string> errorCallback, System.Action cancelCallback)
        {
            // Clearing the error first means an error callback only ever carries the reason from
            // this call.
            _lastPurchaseError = string.Empty;
            if (!CanPurchase())
            {
                errorCallback(_lastPurchaseError);
                return;
            }
            var changeEvents = ChangeEventController.Instance.ChangeEvents;
            // The hash joins the next change event version, the time and the item id with no
            // separators. For example, version 7, time 1234 and item 55 give 7123455. The
            // generator derives each pick from this hash, and the change event carries it too.
            uint changeEventHash = changeEvents.NextChangeEventVersion;
            long now = TimeUtils.Now;

            string hash = string.Format("{0}{1}{2}",changeEventHash,now,ItemId);

            // Power-ups are generated and stored before the currency is spent. The counts are kept
            // so that the change event and GetLastPurchasedPowerupRewards can report them.
            _lastPurchasedPowerUpCounts = _powerUpGenearator.GenerateAndStorePowerUps(hash, RewardAmount);
            CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(_currencyCost);
            IChangeEvent purchaseChangeEvent = CreatePurchaseChangeEvent(hash, now, _lastPurchasedPowerUpCounts);
            ChangeEventController.Instance.AddChangeEvent(purchaseChangeEvent);
            successCallback(kPurchaseSuccessString);
        }

        /// <summary>
        /// Runs the same checks as Purchase, so it also overwrites _lastPurchaseError.
        /// </summary>
        public bool CanUserPurchasePowerUpPackage()
        {
            return CanPurchase();
        }

        #endregion
    }
}
