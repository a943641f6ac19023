/*
 * Gives the icon, name and reward label for the quest complete slider.
 */
namespace Belsavel.Game {

    public interface IQuestCompleteSliderViewDataSource {
        string QuestIcon { get; }
        string QuestName { get; }
        string QuestRewardLabel { get; }
    }

}
