/*
 * Declares the reward item types as an enum nested in a protobuf message.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	public class RewardItemMessage : ProtobufMessage
	{
		public enum ItemRewardType
		{
			RESOURCE,
			ONE_TIME_USE,
			PLACEABLE,
			TAPJOY,
			ENERGY,
			SUBFEATURE,
			PRESTIGE,
			CUSTOM,
			UNKNOWN,
			ENERGY_MAX,
			/// <summary>
			/// The numbering jumps here. The members above run from 0 to 9, no member takes 10 or
			/// 11, XP is 12, and the rest count on to EXPOSED_POINTS at 25.
			/// </summary>
			XP = 12,
			PERMISSIBLE,
			XP_UPGRADE,
			UNLIMITED,
			IGG,
			PARTY_BALLOON_POINTS,
			RAID_BOARD_BOSS_POINTS,
			DAILY_BINGO,
			BINGO_COIN,
			HT_POINTS,
			TOURNAMENT_POINTS,
			DERBY366,
			PHOTO_MATCH_PURCHASE,
			EXPOSED_POINTS
		}
	}
}
