/*
 * Gives, for each index, the badge visibility, badge text and name for player profiles.
 */
namespace Belsavel.Game {

    public interface IPlayerProfilesViewDataSource {
        bool ShouldShowBadge(int index);

        string GetBadgeText (int index);

        string GetName (int index);
    }
}
