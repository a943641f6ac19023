/*
 * Pairs an image URL string with a nested dialog message. Both start null.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Ads
{
	public class PromotionAdIconMessage : ProtobufMessage
	{
		public string imageUrl;
		public PromotionAdDialogMessage dialog;
	}
}
