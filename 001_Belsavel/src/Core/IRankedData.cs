/*
 * Scored data with an id and a settable rank.
 */
namespace Belsavel.Core {

public interface IRankedData {
	int Score { get; }
	int Rank { get; set; }
	int Id { get; }
}

}
