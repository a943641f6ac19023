/*
 * A gate's requirements for one source id: gems, friends, maturity time and a currency cost.
 */
using Belsavel.Currency;
namespace Belsavel.Gate
{
	public interface IGate
	{
		int SourceId { get; }
		int RequiredGems { get; }
		int RequiredFriends { get; }
		int MaturityTime { get; }
		ICurrencyCost CurrencyCost { get; }
	}
}
