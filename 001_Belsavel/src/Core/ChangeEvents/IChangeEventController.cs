/*
 * The sink that change events are added to.
 */
namespace Belsavel.Core.ChangeEvents {

public interface IChangeEventController {
	void AddChangeEvent (IChangeEvent changeEvent);
}
}
