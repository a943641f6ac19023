/*
 * A ProtobufList of UserBundlePackOfferCountMessage entries that adds no members of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class UserBundlePackOfferCountListMessage : ProtobufList<UserBundlePackOfferCountMessage>
	{
	}
}
