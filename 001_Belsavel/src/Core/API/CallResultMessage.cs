/*
 * Carries one self-describing return message, which is null until assigned.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class CallResultMessage : ProtobufMessage
	{
		public SelfDescribingProtobufMessage returnMessage;
	}
}
