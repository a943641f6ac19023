/*
 * Gift row strings and a button flag, with a parameterless event for when the data source updates.
 */
using System;

namespace Belsavel.Game.Social
{
	public interface ISocialRowFriendGiftViewDataSource 
	{
		event Action DataSourceUpdated;

		string GiftImage { get; }
		string GiftDescription { get; }
		string GiftButtonDescription { get; }
		bool GiftButtonEnabled { get; }
	}
}
