using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class AppUserInfoMessage : ProtobufMessage
	{
		public UserInfoMessage baseUserInfoMessage;
		public int cardsShownPerPage;
		public long prevSpecialBonusTime;
		public bool showFlashingTiles;
	}
}
