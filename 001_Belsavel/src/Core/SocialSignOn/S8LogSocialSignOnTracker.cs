using System;
using System.Collections.Generic;
using Belsavel.S8Log;

namespace Belsavel.Core.SocialSignOn
{
	/// <summary>
	/// Logs the steps of the social sign-on flows (sign in, sign out, credential changes), one
	/// record per step: whether it succeeded, the flow, the network, the step, why, and the error.
	/// </summary>
	public class S8LogSocialSignOnTracker : S8LogTracker
	{
		public const string CAT_SOCIAL_SIGN_ON = "com.belsavel.prod.socialSignOn";

		private static readonly List<string> kSchema = new List<string>
		{
			"Success",
			"Flow",
			"Network",
			"Step",
			"Reason",
			"ErrorCode",
			"ErrorMessage",
		};

		public override Type TrackDataClass
		{
			get { return typeof(S8LogSocialSignOnTrackData); }
		}

		public override List<string> SchemaKeyArray
		{
			get { return kSchema; }
		}

		public override bool UseExtendedTrackId
		{
			get { return true; }
		}

		/// <summary>
		/// Nulls are sent as empty strings, the flag as "True" or "False".
		/// </summary>
		public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackData)
		{
			var data = (S8LogSocialSignOnTrackData)trackData;
			return new List<string>
			{
				data.Success.ToString(),
				data.Flow ?? string.Empty,
				data.Network ?? string.Empty,
				data.Step ?? string.Empty,
				data.Reason ?? string.Empty,
				data.ErrorCode ?? string.Empty,
				data.ErrorMessage ?? string.Empty,
			};
		}

		/// <summary>
		/// Dropped when the logger has no enabled category for social sign-on.
		/// </summary>
		public static void TrackSocialSignOnEvent(bool success, string flow, string network, string step, string reason, string errorCode, string errorMessage)
		{
			var data = S8Logger.Instance.GetTrackDataWithCategory<S8LogSocialSignOnTrackData>(CAT_SOCIAL_SIGN_ON);
			if (data == null)
			{
				return;
			}

			data.Success = success;
			data.Flow = flow;
			data.Network = network;
			data.Step = step;
			data.Reason = reason;
			data.ErrorCode = errorCode;
			data.ErrorMessage = errorMessage;
			data.Send();
		}
	}
}
