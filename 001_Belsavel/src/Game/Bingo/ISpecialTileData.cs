/*
 * Data for a special tile: id, tile, add and claim prefab names, effect amount, whether it hides
 * the number, and a currency reward.
 */
using Belsavel.Game.Bingo;
using Belsavel.Currency;

namespace Belsavel.Game.Bingo {
	public interface ISpecialTileData {
		int SpecialTileId { get; }
		string TilePrefabName { get; }
		string AddPrefabName { get; }
		string ClaimPrefabName { get; }
		int EffectAmount { get; }
		bool HidesNumber { get; }
		ICurrencyReward CurrencyReward { get; }
	}
}
