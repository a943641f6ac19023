/*
 * Callbacks for invite, profile view and gift taps on a friend row.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRowViewFriendDelegate
	{
		void InviteTapped ();
		void ProfileViewTapped ();
		void GiftTapped ();
	}
}
