/*
 * A type that is configured from a single data object of type T.
 */
namespace Belsavel.Core {

public interface IConfigurable<T> {
	void Configure (T data);
}

}
