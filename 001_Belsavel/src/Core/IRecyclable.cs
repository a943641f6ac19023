/*
 * Hooks for when an object is stored for recycling and when it is reused.
 */
namespace Belsavel.Core {

public interface IRecyclable {
	void OnReuse();
	void OnStore();
}

}
