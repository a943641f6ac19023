/*
 * Declares a shared one-element collectible id array and an integer constant.
 */
namespace Belsavel.Game.Collectibles
{
    public class UserRoomCollectionConstants
    {
        public static int[] kInitialCollectibleIds = new int[] { 13 };
        public const int kMaxCollectibleId = 25;
    }
}
