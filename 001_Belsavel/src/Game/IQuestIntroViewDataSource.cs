/*
 * Gives the quest intro dialog its data: reward kind flags and amount, and the goal message, icon,
 * instructions and button label. It also holds a limited-time flag with the remaining time as a
 * long.
 */
namespace Belsavel.Game {
    public interface IQuestIntroViewDataSource {
        bool IsFavorPointsReward { get; }
        bool IsCashReward { get; }
        bool IsCrossPromoQuest { get; }
        string RewardAmount { get; }
        string GoalMessage { get; }
        string GoalIconImageOrUrlName { get; }
        string GoalInstructions { get; }
        string GoalActionButtonLabel { get; }
        bool IsLimitedTimeEvent { get; }
        long QuestRemainingTime { get; }
    }
}
