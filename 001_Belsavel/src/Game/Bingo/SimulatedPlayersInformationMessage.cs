/*
 * Protobuf message of simulated rivals: player and card counts, bingos and bingo times.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class SimulatedPlayersInformationMessage : ProtobufMessage
	{
		public int playerCount;
		public int cardsInPlay;
		public int bingoCount;
		public float[] bingoTimes;
	}
}
