/*
 * Holds one limiter, expressed as a number of seconds.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsLimiterMessage : ProtobufMessage
	{
		public int seconds;
	}
}
