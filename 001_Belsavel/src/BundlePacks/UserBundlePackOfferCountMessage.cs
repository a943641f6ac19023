/*
 * Holds a bundle id and its offer count. The one-argument constructor sets only the id and leaves
 * offerCount at zero, so a new entry starts with no offers counted.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class UserBundlePackOfferCountMessage : ProtobufMessage
	{
		public int bundleId;
		public int offerCount;

		public UserBundlePackOfferCountMessage()
		{
		}

		public UserBundlePackOfferCountMessage(int bundleId)
		{
			this.bundleId = bundleId;
		}
	}
}
