/*
 * Protobuf list of DecorationNodeTypeMessage entries; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.DecorationNodes
{
	public class DecorationNodeTypeListMessage : ProtobufList<DecorationNodeTypeMessage>
	{
	}
}
