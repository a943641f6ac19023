/*
 * Protobuf message of the player's app-level info, wrapping the shared base user info, which it
 * exposes through IUserInfoMessage.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class AppUserInfoMessage : ProtobufMessage, IUserInfoMessage
	{
		public UserInfoMessage baseUserInfoMessage;

		UserInfoMessage IUserInfoMessage.UserInfo
		{
			get { return baseUserInfoMessage; }
		}
		public int cardsShownPerPage;
		public long prevSpecialBonusTime;
		public bool showFlashingTiles;
	}
}
