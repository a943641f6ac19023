/*
 * Wraps a CardCostMessage. It pairs the message's card count with a GameCurrencyCost that is built
 * once, from the message's currency cost group, in the constructor. All ICurrencyCost members
 * forward to that wrapped cost.
 */
using Belsavel.Currency;
using Belsavel.Game;

namespace Belsavel.Game
{
    public class CardCost : ICurrencyCost
    {
        private CardCostMessage _message;
        private GameCurrencyCost _currencyCost;

        public CardCost(CardCostMessage message)
        {
            _message = message;
            _currencyCost = new GameCurrencyCost(message.currencyCostGroup);
        }

        public int CardCount
        {
            get
            {
                return _message.cardCount;
            }
        }
        public GameCurrencyCost Cost
        {
            get
            {
                return _currencyCost;
            }
        }

        public ICurrencyAmount[] CurrencyAmounts
        {
            get
            {
                return _currencyCost.CurrencyAmounts;
            }
        }

        public bool RequiresAll
        {
            get
            {
                return _currencyCost.RequiresAll;
            }
        }

        /// <summary>
        /// Both operations return the wrapped cost's result directly. This class does not wrap that
        /// result, so CardCount is not carried onto it here.
        /// </summary>
        public ICurrencyCost AddCost(ICurrencyCost cost)
        {
            return _currencyCost.AddCost(cost);
        }

        public ICurrencyCost MultiplyCost(long multiplyAmount)
        {
            return _currencyCost.MultiplyCost(multiplyAmount);
        }
    }
}
