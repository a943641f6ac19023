using Belsavel.Core;

namespace Belsavel.Social
{
	/// <summary>
	/// Another player's public info (id, name, Facebook id, level) as the leaderboards and
	/// brackets carry it; also built from the player's own UserInfo.
	/// </summary>
	public class ForeignUserInfo
	{
		private readonly ForeignUserInfoMessage _message;

		public ForeignUserInfo(ForeignUserInfoMessage message)
		{
			_message = message ?? new ForeignUserInfoMessage();
		}

		public ForeignUserInfo(UserInfo userInfo)
		{
			_message = new ForeignUserInfoMessage
			{
				userId = userInfo.Id,
				name = userInfo.Name,
				fbuid = userInfo.FacebookId,
				level = userInfo.Level,
			};
		}

		public int UserId
		{
			get { return _message.userId; }
		}

		public ForeignUserInfoMessage Message()
		{
			return _message;
		}
	}
}
