/*
 * A power-up with item and power-up ids, display strings, a purchase weight, and a behaviour
 * looked up per charge level.
 */
namespace Belsavel.Game.PowerUps
{
	public interface IPowerUp 
	{
		int ItemId { get; }
		int PowerUpId { get; }
		string Name { get; }
		string Description { get; }
		string Thumbnail { get; }
		string StoreThumbnail { get; }
		int PurchaseWeight { get; }

		IPowerUpBehaviour GetBehaviourAtChargeLevel (int chargeLevel);
	}
}
