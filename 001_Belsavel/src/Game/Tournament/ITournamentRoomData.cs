/*
 * Data for one tournament room: ids, start and end times, the almost-expired lead time, display
 * order and minimum level, display info, score multipliers, cost and reward schedules, the grand
 * prize, and rewards by position.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;
    using Core;
    using Game.Bingo;
    using Belsavel.Rewards;

    public interface ITournamentRoomData
    {
        TournamentId TournamentId { get; }
        int TournamentGroupId { get; }
        long StartTime { get; }
        long EndTime { get; }
        long AlmostExpiredBeforeGameTime { get; }
        int RoomId { get; }
        int DisplayOrder { get; }
        int MinLevel { get; }
        bool IsUnlocked { get; }
        int TutorialId { get; }
        IGameTypeDisplayInfo DisplayInfo { get; }
        TournamentScoreMultiplierData MultiplierData { get; }
        Schedule<int, Currency.ICurrencyCost> CostSchedule { get; }
        Schedule<int, List<IReward>> RewardSchedule { get; }
        List<IReward> GrandPrizeReward { get; }

        List<IReward> RewardForPosition(int position);

        /// <summary>
        /// Activity, expiry and remaining time are checked against a caller-given now, which
        /// defaults to 0.
        /// </summary>
        bool IsActive(long now = 0);
        bool IsExpired(long now = 0);
        long GetTimeRemaining(long now = 0);
    }
}
