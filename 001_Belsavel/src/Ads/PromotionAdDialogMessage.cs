/*
 * Holds four strings for a promotion dialog: a handler, an install URL and two image URLs. Each
 * stays null until assigned.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Ads
{
	public class PromotionAdDialogMessage : ProtobufMessage
	{
		public string appHandler;
		public string installUrl;
		public string portraitImageUrl;
		public string landscapeImageUrl;
	}
}
