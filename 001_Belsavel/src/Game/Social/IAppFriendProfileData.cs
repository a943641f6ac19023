/*
 * Read-only profile of a friend: ids and name, level as both string and int, experience as a long,
 * play counts, completed quest ids, tournament stats, and collectible completion per room.
 */
namespace Belsavel.Game.Social
{
	public interface IAppFriendProfileData
	{
		string ProfileId { get; }
		string Fbuid { get; }
		string Name { get; }
		string LevelString { get; }
		int Level { get; }
		long Experience { get; }
		int Bingos { get; }
		int Daubs { get; }
		int CardsPlayed { get; }
		int BoostsUsed { get; }
		int[] CompletedQuestIds { get; }
		int TournamentsPlayed { get; }
		int HighestTournamentRank { get; }

		float GetCollectibleCompletionPercentage (int roomId);
	}
}
