using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Tells listeners the player's new level whenever the player's level changes.
	/// </summary>
	public static class UserLevelManager
	{
		public static event Action<int> OnUserLevelChanged;

		static UserLevelManager()
		{
			UserInfo.OnUserInfoChanged += HandleUserInfoChanged;
		}

		private static void HandleUserInfoChanged(UserInfo.UserInfoKeyType keyType)
		{
			if (keyType == UserInfo.UserInfoKeyType.Level && OnUserLevelChanged != null)
			{
				OnUserLevelChanged(UserInfo.Instance.Level);
			}
		}
	}
}
