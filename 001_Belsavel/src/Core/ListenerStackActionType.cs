/*
 * Operations on a listener stack: push, pop or remove.
 */
namespace Belsavel.Core {

public enum ListenerStackActionType {
	Push,
	Pop,
	Remove
}

}
