/// <summary>
/// A protobuf list type whose elements are plain int values.
/// </summary>
public class IntArrayMessage : ProtobufList<int>
{
}
