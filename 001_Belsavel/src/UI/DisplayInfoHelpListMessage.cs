/*
 * Declares a protobuf list type whose items are strings.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.UI
{
	public class DisplayInfoHelpListMessage : ProtobufList<string>
	{
	}
}
