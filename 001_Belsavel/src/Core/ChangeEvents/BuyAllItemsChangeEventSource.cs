/*
 * Holds two static integer codes for callers to compare against: UPGRADE is 1 and CRAFTING is 2.
 */
namespace Belsavel.Core.ChangeEvents {
	public class BuyAllItemsChangeEventSource
	{
		public static int UPGRADE = 1;
		public static int CRAFTING = 2;
	}
}
