/*
 * Groups the bundle dictionary, the user's bundle and one int cooldown. Both references start
 * null.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePacksInfoMessage : ProtobufMessage
	{
		public BundlePacksDictionaryMessage bundlePacks;
		public UserBundlePackMessage userBundlePack;
		public int repeatableBundlePackNoPaymentCooldown;
	}
}
