/*
 * Describes a bracket result for a user: whether the team won, the rank, display name, color,
 * title and text, and separate team and individual rewards.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.Tournament
{
	public class UserFlashTournamentRewardMessage : ProtobufMessage
	{
		public int bracketId;
		public bool winningTeam;
		public int rank;
		public string name;
		public string innerShadowColor;
		public string title;
		public string description;
		public AppRewardMessage teamRewards;
		public AppRewardMessage individualRewards;
	}
}
