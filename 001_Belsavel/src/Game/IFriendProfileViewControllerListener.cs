/*
 * Notified when a gift sent from a friend's profile succeeds.
 */
namespace Belsavel.Game {

    public interface IFriendProfileViewControllerListener {
        void HandleFriendProfileGiftSendSucceeded();
    }
}
