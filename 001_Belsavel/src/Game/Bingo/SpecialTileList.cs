/*
 * Holds the special tile definitions from the latest SpecialTileListMessage in a dictionary keyed
 * by tile id, which is rebuilt on each data update.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Game.Bingo
{
	[System.Serializable]
	public class SpecialTileList : Belsavel.Core.GameContextModel<SpecialTileListMessage>
	{
		Dictionary<int, ISpecialTileData> _specialTiles = new Dictionary<int, ISpecialTileData>();
		
		public SpecialTileList()
		{
		}
		
		public ISpecialTileData LoadBySpecialTileId(int specialTileId)
		{
			// An unknown id returns the shared NullSpecialTileData instance rather than null.
			if( _specialTiles.ContainsKey(specialTileId) == false )
			{
				return NullSpecialTileData.Instance;
			}
			else
			{
				return _specialTiles[specialTileId];
			}
		}
		
		protected override void HandleDataUpdated(SpecialTileListMessage data)
		{
			// Clearing first means a null message or a null values array leaves the list empty. If
			// an id repeats, its last entry wins.
			_specialTiles.Clear();
			
			if( data == null || data.values == null )
				return;
			
			for( int i = 0; i < data.values.Length; ++i )
			{
				var specialTileMessage = data.values[i];
				
				SpecialTileData specialTile = new SpecialTileData(specialTileMessage);
				
				_specialTiles[ specialTile.SpecialTileId ] = specialTile;
			}
		}
	}
}
