/*
 * A matchable that also carries an integer item id.
 */
namespace Belsavel.Core {
public interface IItemMatchable : IMatchable {
	int ItemId { get; }
}

}
