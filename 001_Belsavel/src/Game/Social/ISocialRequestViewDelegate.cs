/*
 * Presents friends into a SocialCollectionView and sends the item request to friends.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRequestViewDelegate
	{
		void PresentFriendList (SocialCollectionView listContainer);
		void SendItemRequestToFriends ();
	} 
}
