/*
 * Counts a user's items by id and stores or unstores amounts, each with a bool result.
 */
namespace Belsavel.Game {
	public interface IUserItemManager {
		int GetItemCount(int itemId);
		bool CanUnstore(int itemId, int unstoredAmount);
		bool Unstore(int itemId, int unstoredAmount);
		bool Store(int itemId, int storedAmount);
	}
}
