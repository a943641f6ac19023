/*
 * Supplies a wheel tab's card label and its selected, bingoed, auto-daub and hinted flags.
 */
namespace Belsavel.Game {
	public interface IWheelTabViewDataSource {
		string CardNumberLabel { get; }
		bool   IsTabSelected { get; }
		bool   IsCardBingoed { get; }
		bool   IsAutoDaubOn { get; }
		bool   IsHinted { get; }
	}
}
