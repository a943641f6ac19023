/*
 * Anything that exposes an integer item id.
 */
namespace Belsavel.Core {
public interface IItemIdInfo {
	int ItemId { get; }
}

}
