/*
 * Holds the shared settings as public fields, and SharedConstants reads them one by one. Numeric
 * and bool fields default to zero or false, and the enum defaults to its zero value. The three URL
 * strings and helpUrl start null.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.AppConstants
{
	/// <summary>
	/// The server's settings for the shared code. Collections and the version string start empty, so
	/// callers can look things up when the server sends none.
	/// </summary>
	public class SharedConstantsMessage : ProtobufMessage
	{
		public int favorCurrencyId;
		public int cashCurrencyId;
		public int targetFrameRate;
		/// <summary>
		/// deviceTier defaults to the AssetQuality member whose value is zero.
		/// </summary>
		public AssetQuality deviceTier;
		public int antiAliasing;
		/// <summary>
		/// This interval is a float while the timeout below is a long; SharedConstants passes both
		/// through unchanged.
		/// </summary>
		public float drawCallTrackingInterval;
		public long loadAssetTrackingTimeout;
		public bool useAsyncLoading;
		public Dictionary<string, string> qualityTieredAssets = new Dictionary<string, string>();
		public List<string> assetBundlesToUnload = new List<string>();
		/// <summary>
		/// These three cache fields have no matching property in SharedConstants, so they can only
		/// be read from the message itself.
		/// </summary>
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
		/// <summary>
		/// The only string field set to a non-null default.
		/// </summary>
		public string socialSignOnApiVersion = string.Empty;
		public long socialPlatformAuthenticateTimeOut;
		/// <summary>
		/// Like the other collections here, this map is created empty, so lookups work before
		/// anything is added.
		/// </summary>
		public Dictionary<int, string> boardPositionFinderMap = new Dictionary<int, string>();
		public Dictionary<int, int> replayEventPromotions = new Dictionary<int, int>();
		public Dictionary<int, int> replayEventDemotions = new Dictionary<int, int>();
		public long kingOfTheHillMatchmakerPollingTimeout;
		public long kingOfTheHillLeaderboardMinRefreshInterval;
		public float kingOfTheHillDethronementPollInterval;
		public bool shouldSkipRanksForTiesInKingOfTheHillLeaderboard;
		public List<int> kingOfTheHillLeaderboardPointDelimiters = new List<int>();
		public long globalEventMatchmakerPollingTimeout;
		public long globalEventLeaderboardMinRefreshInterval;
		public bool shouldSkipRanksForTiesInGlobalEventLeaderboard;
		public List<int> globalEventLeaderboardUserPointDelimiters = new List<int>();
		public bool isPerformanceTrackingEnabled;
		/// <summary>
		/// An int, unlike the long and float intervals above. SharedConstants documents what a
		/// value of zero or below means.
		/// </summary>
		public int diskSpaceTrackingInterval;
	}
}
