/*
 * Supplies the words-of-the-week view with body, button and reward text, reward image, flags for
 * price slash, instructions bubble, time left and close button, the time left, and each row's
 * letters by row index.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.BingoEvents
{
    public interface IWordsOfTheWeekViewDataSource
    {
        string BodyText { get; }
        string ButtonText { get; }
        string RewardsImage { get; }
        string RewardAmountText { get; }
        bool ShouldShowPriceSlash { get; }
        bool ShouldShowInstructionsBubble { get; }
        bool ShouldShowTimeLeft { get; }
        bool ShouldEnableCloseButton { get; }
        long TimeLeft { get; }
        IList<string> GetLettersForRow(int rowIndex);
    }
}
