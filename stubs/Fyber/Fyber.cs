// Stand-in for the Fyber ads SDK (FyberPlugin) that the rewarded-video playback manager calls.
// No ad network is reached and no video plays: a request reports, on a later frame as the SDK
// answers, that no ad is available.
using System.Collections.Generic;

namespace FyberPlugin
{
	public enum AdFormat
	{
		UNKNOWN,
		REWARDED_VIDEO,
	}

	public enum AdStatus
	{
		OK,
		ERROR,
	}

	public enum RequestError
	{
		UNKNOWN,
	}

	/// <summary>An ad ready to play. Start plays nothing and finishes with an error result.</summary>
	public class Ad
	{
		public AdFormat AdFormat { get; set; }

		public void Start()
		{
			FyberCallback.RaiseAdFinished(new AdResult { Status = AdStatus.ERROR, AdFormat = AdFormat, Message = "ERROR" });
		}
	}

	public class AdResult
	{
		public AdStatus Status { get; set; }
		public AdFormat AdFormat { get; set; }
		public string Message { get; set; }
	}

	/// <summary>The SDK's events, raised on the main thread.</summary>
	public static class FyberCallback
	{
		public static event System.Action<Ad> AdAvailable;
		public static event System.Action<AdFormat> AdNotAvailable;
		public static event System.Action<RequestError> RequestFail;
		public static event System.Action<string> NativeError;
		public static event System.Action<Ad> AdStarted;
		public static event System.Action<AdResult> AdFinished;

		internal static void RaiseAdNotAvailable(AdFormat format)
		{
			if (AdNotAvailable != null)
				AdNotAvailable(format);
		}

		internal static void RaiseAdFinished(AdResult result)
		{
			if (AdFinished != null)
				AdFinished(result);
		}
	}

	/// <summary>SDK start: With(appId) and the With* settings, then Start.</summary>
	public class Fyber
	{
		public static Fyber With(string appId)
		{
			return new Fyber();
		}

		public Fyber WithSecurityToken(string token)
		{
			return this;
		}

		public Fyber WithUserId(string userId)
		{
			return this;
		}

		public Fyber WithParameters(IDictionary<string, string> parameters)
		{
			return this;
		}

		public void Start()
		{
		}
	}

	public static class User
	{
		public static void PutCustomValue(string key, string value)
		{
		}
	}

	/// <summary>Requests a rewarded video; the stand-in answers on the next frame that none is available.</summary>
	public class RewardedVideoRequester
	{
		public static RewardedVideoRequester Create()
		{
			return new RewardedVideoRequester();
		}

		public RewardedVideoRequester NotifyUserOnCompletion(bool notify)
		{
			return this;
		}

		public void Request()
		{
			UnityEngine.EngineLoop.NextFrame(() => FyberCallback.RaiseAdNotAvailable(AdFormat.REWARDED_VIDEO));
		}
	}
}
