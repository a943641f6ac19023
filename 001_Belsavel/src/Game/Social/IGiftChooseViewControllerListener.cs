/*
 * Listener told that a gift send succeeded (with its item), failed or was canceled.
 */
namespace Belsavel.Game.Social
{
	public interface IGiftChooseViewControllerListener
	{
		void HandleGiftSendSucceeded (ISocialGiftAppItem giftItem);
		void HandleGiftSendFailed ();
		void HandleGiftSendCanceled ();
	}
}
