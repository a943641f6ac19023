/*
 * Single flag for whether the gift view's send button is interactable.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialGiftChooseViewDataSource
	{
		bool IsSendButtonInteractable { get; }
	}
}
