/*
 * Describes one tournament group: its id, display order, minimum level, intro tutorial id and its
 * game type's display info.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Tournament
{
	public class TournamentGroupDataMessage : ProtobufMessage
	{
		public int tournamentGroupId;
		public int displayOrder;
		public int minLevel;
		public int gameIntroTutorialId;
		public GameTypeDisplayInfoMessage tournamentGameTypDisplayInfo;
	}
}
