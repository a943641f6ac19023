/*
 * Values the lobby tile reads in Configure: countdown time, reward badge visibility and count, and
 * loading text with whether it replaces the countdown. The delegate fills all avatar images.
 */
using UnityEngine.UI;

namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentLobbyViewDataSource
    {
        long RemainingTime { get; }
        bool ShouldShowReward { get; }
        bool ShouldShowLoadingText { get; }
        string RewardCount { get; }
        string LoadingText { get; }
    }

    public interface IFlashTournamentLobbyViewDelegate
    {
        void ConfigureAvatarImages(Image userImage, Image userTeammate, Image[] otherTeam, string defaultImageName);
    }
}
