/*
 * Friend request row data: name, level info, Fbuid, description, two button labels, ignored and
 * accepted flags, and an update event.
 */
using System;

namespace Belsavel.Game.Social
{
	public interface ISocialRowFriendRequestViewDataSource
	{
		event Action DataSourceUpdated;

		string Name { get; }
		string LevelInfo { get; }
		string FriendFbuid { get; }
		string Description { get; }
		string IgnoreButton { get; }
		string SendButton { get; }
		bool IsRequestIgnored { get; }
		bool IsRequestAccepted { get; }
	}
}
