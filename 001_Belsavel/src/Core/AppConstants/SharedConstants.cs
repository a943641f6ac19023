/*
 * Exposes the shared settings as read-only properties. Each property reads Data.SharedConstants
 * again on every call, and nothing is cached. IsAvailable is the static check to run first,
 * because every getter dereferences Data.SharedConstants in one step and throws a
 * NullReferenceException while either level is null. Collection getters return the message's own
 * list or dictionary rather than a copy, so a caller that changes one changes it for every other
 * reader.
 */
using System.Collections.Generic;

namespace Belsavel.Core.AppConstants
{
	/// <summary>
	/// The server's settings for the shared code, read from the SharedConstants part of the
	/// message under the "AppConstants" key. The getters need HasData().
	/// </summary>
	public class SharedConstants : GameContextModel<ISharedConstants, SharedConstants>, ISharedConstantsDataSource
	{
		/// <summary>
		/// IsInstantiated is checked first so that Instance is read only when an instance exists.
		/// The &amp;&amp; short-circuit keeps HasData from running on a missing instance. The
		/// result is false both before the instance exists and while its data is incomplete.
		/// </summary>
		public static bool IsAvailable()
		{
			return IsInstantiated() && Instance.HasData();
		}

		/// <summary>
		/// Both levels are tested because a Data object without its SharedConstants part would
		/// still make every getter throw.
		/// </summary>
		public override bool HasData()
		{
			return Data != null && Data.SharedConstants != null;
		}

		/// <summary>
		/// Both currency ids start at zero in SharedConstantsMessage, so zero is what a reader gets
		/// if the field was never filled in.
		/// </summary>
		public int FavorCurrencyId
		{
			get { return Data.SharedConstants.favorCurrencyId; }
		}

		public int CashCurrencyId
		{
			get { return Data.SharedConstants.cashCurrencyId; }
		}

		public int TargetFrameRate
		{
			get { return Data.SharedConstants.targetFrameRate; }
		}

		/// <summary>
		/// Returns the AssetQuality value exactly as stored in the message; no tier is worked out
		/// from the device here.
		/// </summary>
		public AssetQuality DeviceTier
		{
			get { return Data.SharedConstants.deviceTier; }
		}

		public int AntiAliasing
		{
			get { return Data.SharedConstants.antiAliasing; }
		}

		public float DrawCallTrackingInterval
		{
			get { return Data.SharedConstants.drawCallTrackingInterval; }
		}

		public long LoadAssetTrackingTimeout
		{
			get { return Data.SharedConstants.loadAssetTrackingTimeout; }
		}

		public bool UseAsyncLoading
		{
			get { return Data.SharedConstants.useAsyncLoading; }
		}

		/// <summary>
		/// Returns the message's own dictionary, which starts empty rather than null in
		/// SharedConstantsMessage.
		/// </summary>
		public Dictionary<string, string> QualityTieredAssets
		{
			get { return Data.SharedConstants.qualityTieredAssets; }
		}

		/// <summary>
		/// Returns the stored list itself; removing or adding names here changes the shared
		/// settings for every reader.
		/// </summary>
		public List<string> AssetBundlesToUnload
		{
			get { return Data.SharedConstants.assetBundlesToUnload; }
		}

		/// <summary>
		/// The reference-resolution flags, the minimum downsize percentage and the width and height
		/// below are only passed through. No scaling is calculated in this class.
		/// </summary>
		public bool MatchReferenceResolution
		{
			get { return Data.SharedConstants.matchReferenceResolution; }
		}

		public bool MatchToReferenceResolutionHeight
		{
			get { return Data.SharedConstants.matchToReferenceResolutionHeight; }
		}

		public float MinDownsizePercentage
		{
			get { return Data.SharedConstants.minDownsizePercentage; }
		}

		public int ReferenceResolutionWidth
		{
			get { return Data.SharedConstants.referenceResolutionWidth; }
		}

		public int ReferenceResolutionHeight
		{
			get { return Data.SharedConstants.referenceResolutionHeight; }
		}

		public bool ShouldTrackFailures
		{
			get { return Data.SharedConstants.shouldTrackFailures; }
		}

		public bool ShouldAlwaysTrackPrefabLoaderFailure
		{
			get { return Data.SharedConstants.shouldAlwaysTrackPrefabLoaderFailure; }
		}

		/// <summary>
		/// The distinct and total failure thresholds are two separate plain ints, and neither is
		/// range-checked here.
		/// </summary>
		public int DistinctPrefabLoadFailureTrackingThreshold
		{
			get { return Data.SharedConstants.distinctPrefabLoadFailureTrackingThreshold; }
		}

		public int TotalPrefabLoadFailureTrackingThreshold
		{
			get { return Data.SharedConstants.totalPrefabLoadFailureTrackingThreshold; }
		}

		public bool ShouldLNConvertUnicodePointToUTF8
		{
			get { return Data.SharedConstants.shouldLNConvertUnicodePointToUTF8; }
		}

		/// <summary>
		/// The help URL and the two invite URLs start null in the message. A reader that uses them
		/// before they are filled in gets null.
		/// </summary>
		public string HelpUrl
		{
			get { return Data.SharedConstants.helpUrl; }
		}

		public string FbAppInviteAppLinkUrl
		{
			get { return Data.SharedConstants.fbAppInviteAppLinkUrl; }
		}

		public string FbAppInvitePreviewImageUrl
		{
			get { return Data.SharedConstants.fbAppInvitePreviewImageUrl; }
		}

		public bool AutomaticLoginToSocialPlatform
		{
			get { return Data.SharedConstants.automaticLoginToSocialPlatform; }
		}

		/// <summary>
		/// Starts as an empty string in SharedConstantsMessage, unlike the URL strings above, which
		/// start null.
		/// </summary>
		public string SocialSignOnApiVersion
		{
			get { return Data.SharedConstants.socialSignOnApiVersion; }
		}

		public long SocialPlatformAuthenticateTimeOut
		{
			get { return Data.SharedConstants.socialPlatformAuthenticateTimeOut; }
		}

		/// <summary>
		/// Int-keyed map returned by reference. Lookups happen in the callers, not here, and the
		/// map is empty until filled.
		/// </summary>
		public Dictionary<int, string> BoardPositionFinderMap
		{
			get { return Data.SharedConstants.boardPositionFinderMap; }
		}

		/// <summary>
		/// Promotions and demotions are two separate int-to-int maps, each read independently and
		/// each empty by default.
		/// </summary>
		public Dictionary<int, int> ReplayEventPromotions
		{
			get { return Data.SharedConstants.replayEventPromotions; }
		}

		public Dictionary<int, int> ReplayEventDemotions
		{
			get { return Data.SharedConstants.replayEventDemotions; }
		}

		/// <summary>
		/// The matchmaker timeout and refresh interval are longs, while the dethronement poll
		/// interval is a float. Values come through in whatever units they were stored in, with no
		/// conversion.
		/// </summary>
		public long KingOfTheHillMatchmakerPollingTimeout
		{
			get { return Data.SharedConstants.kingOfTheHillMatchmakerPollingTimeout; }
		}

		public long KingOfTheHillLeaderboardMinRefreshInterval
		{
			get { return Data.SharedConstants.kingOfTheHillLeaderboardMinRefreshInterval; }
		}

		public float KingOfTheHillDethronementPollInterval
		{
			get { return Data.SharedConstants.kingOfTheHillDethronementPollInterval; }
		}

		/// <summary>
		/// Tied players share a rank and the next score skips past them (1, 1, 3) rather than
		/// taking the next rank (1, 1, 2).
		/// </summary>
		public bool ShouldSkipRanksForTiesInKingOfTheHillLeaderboard
		{
			get { return Data.SharedConstants.shouldSkipRanksForTiesInKingOfTheHillLeaderboard; }
		}

		/// <summary>
		/// The point totals the leaderboard draws a bar at.
		/// </summary>
		public List<int> KingOfTheHillLeaderboardPointDelimiters
		{
			get { return Data.SharedConstants.kingOfTheHillLeaderboardPointDelimiters; }
		}

		/// <summary>
		/// The global event settings follow the same pattern as the king-of-the-hill ones: a
		/// polling timeout, a minimum refresh interval, a tie rule and a list of point delimiters.
		/// </summary>
		public long GlobalEventMatchmakerPollingTimeout
		{
			get { return Data.SharedConstants.globalEventMatchmakerPollingTimeout; }
		}

		public long GlobalEventLeaderboardMinRefreshInterval
		{
			get { return Data.SharedConstants.globalEventLeaderboardMinRefreshInterval; }
		}

		/// <summary>
		/// Makes the same shared-rank choice as the king-of-the-hill flag, but it is stored
		/// separately, so the two leaderboards can rank ties differently.
		/// </summary>
		public bool ShouldSkipRanksForTiesInGlobalEventLeaderboard
		{
			get { return Data.SharedConstants.shouldSkipRanksForTiesInGlobalEventLeaderboard; }
		}

		/// <summary>
		/// Returns the stored list by reference; it starts empty in SharedConstantsMessage.
		/// </summary>
		public List<int> GlobalEventLeaderboardUserPointDelimiters
		{
			get { return Data.SharedConstants.globalEventLeaderboardUserPointDelimiters; }
		}

		public bool IsPerformanceTrackingEnabled
		{
			get { return Data.SharedConstants.isPerformanceTrackingEnabled; }
		}

		/// <summary>
		/// Seconds between disk-space records; 0 or less turns them off.
		/// </summary>
		public int DiskSpaceTrackingInterval
		{
			get { return Data.SharedConstants.diskSpaceTrackingInterval; }
		}
	}
}
