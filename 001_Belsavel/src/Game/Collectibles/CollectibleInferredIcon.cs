/*
 * Describes a collectible by room id and collectible id. Its icon and silhouette icon names come
 * from format strings in the app constants, with CollectibleId as argument 0 and RoomId as
 * argument 1. Each name is formatted on first read and cached only in that struct value, so copies
 * made earlier do not share the cache.
 */
using Belsavel.Core;

namespace Belsavel.Game.Collectibles
{
    public struct CollectibleInferredIcon : ICollectible
    {
        string _icon;
        string _silhouetteIcon;

        public CollectibleInferredIcon(int roomId, int collectibleId)
            : this()
        {
            RoomId = roomId;
            CollectibleId = collectibleId;
            _icon = null;
            _silhouetteIcon = null;
        }

        public int RoomId { get; private set; }
        public int CollectibleId { get; private set; }

        public int TileIndex
        {
            get
            {
                // Tiles are zero-based relative to the id: collectible 1 is tile 0, and
                // collectible 5 is tile 4.
                return CollectibleId - 1;
            }
        }
        public string Icon
        {
            get
            {
                if(_icon == null)
                {
                    _icon = string.Format(GameContextModel<AppConstantsMessage, AppConstants>.Instance.CollectionIconFormat, CollectibleId, RoomId);
                }
                return _icon;
            }
        }

        public string SilhouetteIcon
        {
            get
            {
                if(_silhouetteIcon == null)
                {
                    _silhouetteIcon = string.Format(GameContextModel<AppConstantsMessage, AppConstants>.Instance.CollectionSilhouetteIconFormat, CollectibleId, RoomId);
                }
                return _silhouetteIcon;
            }
        }
    }
}
