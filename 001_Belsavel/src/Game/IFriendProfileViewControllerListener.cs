namespace Belsavel.Game {
    using S8.Core;
    using S8.UI;

    /// <summary>
    /// Told when sending a gift from a friend's profile succeeds.
    /// </summary>
    public interface IFriendProfileViewControllerListener {
        void HandleFriendProfileGiftSendSucceeded();
    }
}
