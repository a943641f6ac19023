/*
 * Holds one bingo call: its index and how many bingos remain, with the share remaining computed
 * from their sum.
 */
using System;

namespace Belsavel.Game.Bingo
{
    public class BingoCalledEvent
    {
        public BingoCalledEvent(int index, int countRemaining)
        {
            this.BingoIndex = index;
            this.BingosLeft = countRemaining;
        }

        private int TotalBingos
        {
            // Clamped to at least 1 so the ratio below never divides by zero; index 3 with 1 left
            // gives 4, so the share remaining is 0.25.
            get { return Math.Max(1, this.BingoIndex + this.BingosLeft); }
        }

        public float BingoRemainingPercentage
        {
            get { return (float)this.BingosLeft / this.TotalBingos; }
        }

        public int BingoIndex { get; private set; }
        public int BingosLeft { get; private set; }
    }
}
