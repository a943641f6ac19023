/*
 * Protobuf message holding two long timestamps; unlike the change events it has no
 * ChangeEventMessage, and its parameterless constructor leaves both fields at 0.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	public class CleanClientAssetBundleCacheCacheMessage : ProtobufMessage
	{
		public long scheduledCacheResetTimestamp;
		public long previousCacheResetTimestamp;

		public CleanClientAssetBundleCacheCacheMessage()
		{
		}

		public CleanClientAssetBundleCacheCacheMessage(long scheduledCacheResetTimestamp, long previousCacheResetTimestamp)
		{
			this.scheduledCacheResetTimestamp = scheduledCacheResetTimestamp;
			this.previousCacheResetTimestamp = previousCacheResetTimestamp;
		}
	}
}
