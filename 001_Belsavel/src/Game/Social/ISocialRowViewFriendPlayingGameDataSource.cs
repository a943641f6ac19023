/*
 * Playing friend's profile data and gift button flag, with an update event.
 */
using System;

namespace Belsavel.Game.Social
{
	public interface ISocialRowViewFriendPlayingGameDataSource 
	{
		event Action DataSourceUpdated;

		bool GiftButtonEnabled { get; }
		IAppFriendProfileData FriendProfileData { get; }
	}
}
