/*
 * Wraps one winning-symbol message as an IWinningSymbol struct. The id, letter and image names
 * read straight through to the message, while the currency reward is built once, at construction,
 * from the message's reward group.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Slots;

namespace Belsavel.Game.Slots
{
    public struct WinningSymbol : IWinningSymbol
    {
        private WinningSymbolMessage _message;

        public WinningSymbol(WinningSymbolMessage message)
        {
            _message = message;
            // Built once here, so every read of CurrencyReward returns the same object. A
            // default-constructed struct leaves both this and the message null.
            CurrencyReward = GameCurrencyReward.CreateGameCurrencyReward(_message.rewardGroupMessage);
        }

        // IWinningSymbol
        //
        public int SymbolId
        {
            get { return _message.symbolId; }
        }
        
        public string Letter
        {
            get { return _message.letter; }
        }

        public string SymbolImage
        {
            get { return _message.symbolImage; }
        }

        public string RewardImage
        {
            get { return _message.rewardImage; }
        }

        public ICurrencyReward CurrencyReward { get; private set; }
    }
}
