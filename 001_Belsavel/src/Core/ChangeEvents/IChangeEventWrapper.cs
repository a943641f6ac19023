/*
 * A serializable change event that wraps another typed change event set through SetChangeEvent.
 */
namespace Belsavel.Core.ChangeEvents {

public interface IChangeEventWrapper<T> : IChangeEvent, ISerializableByteArray where T: IChangeEvent {
	void SetChangeEvent (T changeEvent);
}

}
