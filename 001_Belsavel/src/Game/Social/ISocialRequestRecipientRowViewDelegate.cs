/*
 * Reports a recipient row's index and its new selection state.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRequestRecipientRowViewDelegate
	{
		void OnRowSelected (int index, bool selected);
	}
}
