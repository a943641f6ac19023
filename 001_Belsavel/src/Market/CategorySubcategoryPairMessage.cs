/*
 * Declares a ProtobufMessage that adds no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Market
{
	public class CategorySubcategoryPairMessage : ProtobufMessage
	{
	}
}
