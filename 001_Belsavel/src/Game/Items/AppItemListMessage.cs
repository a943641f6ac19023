/*
 * Serialized wrapper holding an array of app item messages.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Items
{
	public class AppItemListMessage : ProtobufMessage
	{
		public AppItemMessage[] values;
	}
}
