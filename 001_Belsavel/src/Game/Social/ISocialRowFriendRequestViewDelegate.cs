/*
 * Ignore and accept callbacks for a friend request, each given a row index.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRowFriendRequestViewDelegate
	{
		void IgnoreRequestTapped (int index);
		void AcceptItemRequestTapped (int index);
	}
}
