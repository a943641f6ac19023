/*
 * A settable source and target of the same type.
 */
namespace Belsavel.Core {

public interface ITargetable<T> {
	T Source { get; set; }
	T Target { get; set; }
}
}
