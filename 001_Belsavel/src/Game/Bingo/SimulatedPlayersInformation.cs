namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The rivals of one game as the server drew them: how many play, their cards, and when
	/// each of their bingos falls (seconds from the start).
	/// </summary>
	public class SimulatedPlayersInformation
	{
		public SimulatedPlayersInformation(SimulatedPlayersInformationMessage message)
		{
			PlayerCount = message.playerCount;
			CardsInPlay = message.cardsInPlay;
			BingoCount = message.bingoCount;
			BingoTimes = message.bingoTimes ?? new float[0];
		}

		public int PlayerCount { get; private set; }
		public int CardsInPlay { get; private set; }
		public int BingoCount { get; private set; }
		public float[] BingoTimes { get; private set; }
	}
}
