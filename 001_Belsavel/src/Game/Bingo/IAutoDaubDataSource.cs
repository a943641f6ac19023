/*
 * Supplies display strings and image names for auto-daub, plus the minimum and maximum card counts
 * and the currently requested count.
 */
namespace Belsavel.Game.Bingo {
	public interface IAutoDaubDataSource {
		string CostImage { get; }
		string CostAmountLabel { get; }
		string AutoDaubCountString { get; }
		string CardNumberImageName { get; }

		int MaxCardsAutoDaub { get; }
		int MinCardsAutoDaub { get; }

		int RequestedAutoDaubCount { get; }		
	}
}
