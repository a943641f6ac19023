/*
 * Names a ProtobufList whose entries are plain strings.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventDisplayInfoHelpListMessage : ProtobufList<string>
	{
	}
}
