/*
 * Stands in for a missing winning symbol by returning neutral values: zero for the id, empty
 * strings for the letter and images, and the shared null currency reward. Each property getter
 * logs its own call through S8Debug.LogMethod before returning, so reads of this placeholder leave
 * a trace.
 */
using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Game.Slots
{
    public class NullWinningSymbol : IWinningSymbol
    {
        /// <summary>
        /// Created on first read of Instance and reused after that; the public constructor can
        /// still make separate instances.
        /// </summary>
        static NullWinningSymbol _instance = null;

        public NullWinningSymbol()
        {
        }

        public static NullWinningSymbol Instance
        {
            get {
                if (_instance == null) {
                    _instance = new NullWinningSymbol();
                }
                return _instance;
            }
        }

        public int SymbolId
        {
            get {
                S8Debug.LogMethod();
                // default(int) is 0.
                return default(int);
            }
        }

        public string Letter
        {
            get {
                S8Debug.LogMethod();
                return string.Empty;
            }
        }
        public string SymbolImage
        {
            get {
                S8Debug.LogMethod();
                return string.Empty;
            }
        }
        public string RewardImage
        {
            get {
                S8Debug.LogMethod();
                return string.Empty;
            }
        }
        public ICurrencyReward CurrencyReward
        {
            get {
                S8Debug.LogMethod();
                // Returns a shared null reward object instead of null.
                return NullCurrencyReward.Instance;
            }
        }
    }
}
