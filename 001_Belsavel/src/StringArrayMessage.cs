/// <summary>
/// A protobuf list of strings, declared outside any namespace.
/// </summary>
public class StringArrayMessage : ProtobufList<string>
{
}
