/*
 * Extends IRewardDescriptor with a settable collectible, an array of power-up quantities and a
 * bingo event payout.
 */
namespace Belsavel.Game.Rewards
{
	using Collectibles;
	using PowerUps;
	using BingoEvents;
	using Belsavel.Rewards;

	public interface IAppRewardDescriptor : IRewardDescriptor
	{
		ICollectible Collectible { get; set; }
		PowerUpQuantity[] PowerUpQuantities { get; set; }
		BingoEventPayout BingoEventPayout { get; set; }
	}
}
