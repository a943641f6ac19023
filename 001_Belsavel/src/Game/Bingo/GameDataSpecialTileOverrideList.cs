/*
 * Keeps a lookup of special tile overrides keyed by special tile id, rebuilt from each
 * GameDataMessage update. Callers ask HasSpecialTileOverride or LoadBySpecialTileId, and a missing
 * id yields NullSpecialTileData.Instance instead of null, so the result can be used without a null
 * check.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    [System.Serializable]
    public class GameDataSpecialTileOverrideList : GameContextModel<GameDataMessage>
    {
        private Dictionary<int, ISpecialTileData> _specialTiles = new Dictionary<int, ISpecialTileData>();

        public GameDataSpecialTileOverrideList()
        {
        }

        public ISpecialTileData LoadBySpecialTileId(int specialTileId)
        {
            if (HasSpecialTileOverride(specialTileId) == false)
            {
                return NullSpecialTileData.Instance;
            }

            return _specialTiles[specialTileId];
        }

        public bool HasSpecialTileOverride(int specialTileId)
        {
            return _specialTiles.ContainsKey(specialTileId);
        }

        protected override void HandleDataUpdated(GameDataMessage data)
        {
            // Clearing first means overrides absent from the new message disappear, and a null or
            // partial message leaves the lookup empty.
            _specialTiles.Clear();

            if (data == null || data.specialTileOverrideList == null || data.specialTileOverrideList.values == null)
            {
                return;
            }

            foreach (SpecialTileMessage specialTileMessage in data.specialTileOverrideList.values)
            {
                SpecialTileData specialTile = new SpecialTileData(specialTileMessage);
                // Indexer assignment lets a later entry with a repeated id replace an earlier one
                // instead of throwing.
                _specialTiles[specialTile.SpecialTileId] = specialTile;
            }
        }
    }
}
