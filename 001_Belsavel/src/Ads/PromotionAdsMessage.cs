/*
 * Wraps a single icon message, which is null until assigned, and adds nothing else.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Ads
{
	public class PromotionAdsMessage : ProtobufMessage
	{
		public PromotionAdIconMessage icon;
	}
}
