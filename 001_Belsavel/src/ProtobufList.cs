using Belsavel.Core.Protobuf;

/// <summary>
/// Base of the list messages: the type model reads and writes their one repeated field through
/// values.
/// </summary>
public abstract class ProtobufList<T> : ProtobufMessage
{
	public T[] values;
}
