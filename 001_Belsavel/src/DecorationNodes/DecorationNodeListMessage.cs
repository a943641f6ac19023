/*
 * Protobuf list of DecorationNodeMessage entries; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.DecorationNodes
{
	public class DecorationNodeListMessage : ProtobufList<DecorationNodeMessage>
	{
	}
}
