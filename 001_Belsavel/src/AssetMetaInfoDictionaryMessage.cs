using Belsavel.Core;
using Belsavel.Core.Protobuf;

/// <summary>
/// Map message from string to AssetMetaInfoMessage. The game reads and writes data; the type model
/// writes keys (field 1) and values (field 2), which the two hooks fill from data and back.
/// </summary>
public class AssetMetaInfoDictionaryMessage : ProtobufMapMessage<string, AssetMetaInfoMessage>
{
}
