/*
 * Holds a tournament's score multipliers per source as ints, plus a rank multiplier schedule keyed
 * by int.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class TournamentScoreMultiplierDataMessage : ProtobufMessage
	{
		public int cash;
		public int experience;
		public int favor;
		public int bingo;
		public IntToIntDictionaryMessage rankMultiplierSchedule;
	}
}
