/*
 * Values for one power-up behaviour: amount, card count, card multiplier, name and special tile
 * id.
 */
using Belsavel.Items;

namespace Belsavel.Game.PowerUps
{
	public interface IPowerUpBehaviour 
	{
		int Amount { get; }
		int CardCount { get; }
		float CardMultiplier { get; }
		string BehaviourName { get; }
		int SpecialTileId { get; }
	}
}
