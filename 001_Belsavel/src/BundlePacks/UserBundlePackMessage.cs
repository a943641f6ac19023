/*
 * Holds a bundle id, an end time and bundle flags, all zero by default.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class UserBundlePackMessage : ProtobufMessage
	{
		public int bundleId;
		public long endTime;
		public int bundleFlags;
	}
}
