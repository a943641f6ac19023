/*
 * Adds IsValid to room data, which is false for null and for the NullTournamentRoom object and
 * true otherwise.
 */
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;
using Belsavel.LorreNo;

namespace Belsavel.Game.Tournament
{
	public static class ITournamentRoomDataExtensions
	{
		public static bool IsValid(this ITournamentRoomData tournamentRoomData)
		{
			return tournamentRoomData != null && !(tournamentRoomData is NullTournamentRoom);
		}
	}
}
