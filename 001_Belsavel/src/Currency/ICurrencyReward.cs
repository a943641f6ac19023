/*
 * A reward of currency amounts that can be combined with another reward.
 */
namespace Belsavel.Currency {

public interface ICurrencyReward {
	ICurrencyAmount[] CurrencyAmounts { get; }
	ICurrencyReward AddReward (ICurrencyReward reward);
}
}
