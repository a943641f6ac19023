/*
 * Turns a server game-data message into objects ready to use, wrapping each card and chest payout
 * in its own class. Every null array or sub-message becomes an empty one, so each property is
 * non-null after construction.
 */
using Belsavel.Game.MysteryChest;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Everything the server draws for one game: the cards, the ball train, the rivals and the
	/// mystery chest payouts.
	/// </summary>
	public class GameData
	{
		public GameData(GameDataMessage message)
		{
			BallTrain = message.ballTrain ?? new int[0];

			GameCardMessage[] cards = message.cards ?? new GameCardMessage[0];
			Cards = new GameCard[cards.Length];
			for (int i = 0; i < cards.Length; i++)
			{
				Cards[i] = new GameCard(cards[i]);
			}

			SimulatedPlayersInformation = new SimulatedPlayersInformation(message.simulatedPlayersInformation ?? new SimulatedPlayersInformationMessage());

			// Both a missing list and a list with null values give zero payouts.
			MysteryChestPayoutMessage[] payouts = message.mysteryChestPayoutList != null && message.mysteryChestPayoutList.values != null
				? message.mysteryChestPayoutList.values : new MysteryChestPayoutMessage[0];
			MysteryChestPayouts = new IMysteryChestPayout[payouts.Length];
			for (int i = 0; i < payouts.Length; i++)
			{
				MysteryChestPayouts[i] = new MysteryChestPayout(payouts[i]);
			}
		}

		public int[] BallTrain { get; private set; }
		public GameCard[] Cards { get; private set; }
		public SimulatedPlayersInformation SimulatedPlayersInformation { get; private set; }
		public IMysteryChestPayout[] MysteryChestPayouts { get; private set; }
	}
}
