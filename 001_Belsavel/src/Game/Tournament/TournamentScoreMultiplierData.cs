/*
 * Wraps a score multiplier message and substitutes an empty message when none is given, so every
 * getter has something to read. It also turns the message's rank multiplier data into a Schedule
 * that GetMultiplierForRank queries.
 */
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;

namespace Belsavel.Game.Tournament {

    public class TournamentScoreMultiplierData {
        private TournamentScoreMultiplierDataMessage _message;
        private Schedule<int, int> _rankSchedule;

        public TournamentScoreMultiplierData(TournamentScoreMultiplierDataMessage message) {
            _message = message;

            if (_message == null) {
                _message = new TournamentScoreMultiplierDataMessage();
            }

            if (_message.rankMultiplierSchedule != null) {
                _rankSchedule = new Schedule<int, int>(_message.rankMultiplierSchedule.data);
            }
            else {
                // Without rank data an empty schedule is used, so GetMultiplierForRank still has
                // an object to query.
                _rankSchedule = new Schedule<int, int>();
            }
        }

        public int CashMultplier {
            get { return _message.cash; }
        }

        public int FavorMultiplier {
            get { return _message.favor; }
        }

        public int ExperienceMultiplier {
            get { return _message.experience; }
        }

        public int BingoMultiplier {
            get { return _message.bingo; }
        }

        public int GetMultiplierForCurrency(int currencyId) {
            // Only the cash and favor currency ids, compared against the shared constants, are
            // mapped; any other currency id gets 0.
            if (currencyId == GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId) {
                return _message.cash;
            }
            else if (currencyId == GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId) {
                return _message.favor;
            }
            return 0;
        }

        public int GetMultiplierForRank(int rank) {
            return _rankSchedule.GetCurrentValue(rank);
        }
    }
}
