/*
 * Gives the quest complete dialog its data: whether there are rewards, the cross-promo flag, the
 * info and reward text, and the icon names.
 */
namespace Belsavel.Game {

    public interface IQuestCompleteViewDataSource {
        bool HasRewards { get; }
        bool IsCrossPromoQuest { get; }
        string QuestCompleteInfo { get; }
        string QuestRewardLabel { get; }
        string QuestRewardIconName { get; }
        string QuestIconImageOrUrlName { get; }
    }
}
