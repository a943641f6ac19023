using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.AppConstants
{
	/// <summary>
	/// The server's settings for the shared code. The type model reads and writes no field of this
	/// message, so one that comes from the server keeps every value at its default.
	/// </summary>
	public class SharedConstantsMessage : ProtobufMessage
	{
		public int favorCurrencyId;
		public int cashCurrencyId;
		public int targetFrameRate;
		public AssetQuality deviceTier;
		public int antiAliasing;
		public float drawCallTrackingInterval;
		public long loadAssetTrackingTimeout;
		public bool useAsyncLoading;
		public Dictionary<string, string> qualityTieredAssets;
		public List<string> assetBundlesToUnload;
		public long scheduledClientCacheResetTimestamp;
		public long cacheMaximumAvailableDiskSpace;
		public int cacheExpirationDelay;
		public bool matchReferenceResolution;
		public bool matchToReferenceResolutionHeight;
		public float minDownsizePercentage;
		public int referenceResolutionWidth;
		public int referenceResolutionHeight;
		public bool shouldTrackFailures;
		public bool shouldAlwaysTrackPrefabLoaderFailure;
		public int distinctPrefabLoadFailureTrackingThreshold;
		public int totalPrefabLoadFailureTrackingThreshold;
		public bool shouldLNConvertUnicodePointToUTF8;
		public string helpUrl;
		public string fbAppInviteAppLinkUrl;
		public string fbAppInvitePreviewImageUrl;
		public bool automaticLoginToSocialPlatform;
		public string socialSignOnApiVersion;
		public long socialPlatformAuthenticateTimeOut;
		public Dictionary<int, string> boardPositionFinderMap;
		public Dictionary<int, int> replayEventPromotions;
		public Dictionary<int, int> replayEventDemotions;
		public long kingOfTheHillMatchmakerPollingTimeout;
		public long kingOfTheHillLeaderboardMinRefreshInterval;
		public float kingOfTheHillDethronementPollInterval;
	}
}
