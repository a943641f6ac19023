/*
 * Builds special bingo tile objects from configured tile data. InitGameContextModel must run
 * before any other call: it creates and registers two optional, system-cached data models, the
 * special tile list and an override list read from the BingoGameData property.
 * MakeSpecialBingoTile looks up the tile's data, takes the override instead when one exists, and
 * picks the tile class from the id. Dispose releases both models and nulls them, so a second call
 * does nothing.
 */
using UnityEngine;
using System;
using Belsavel.Game.ChangeEvents;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game.Bingo
{
	public class SpecialTileManager : IDisposable, Belsavel.Game.Bingo.ISpecialTileManager, Belsavel.Core.IGameContextModel
	{
		[SerializeField]
		private SpecialTileList _specialTileList = null;
		
		[SerializeField]
		private GameDataSpecialTileOverrideList _specialTileOverrideList = null;
		
		public SpecialTileManager()
		{
		}
		
		public void Dispose()
		{
			if ( _specialTileList != null )
			{
				_specialTileList.Dispose();
				_specialTileList = null;
			}
			
			if ( _specialTileOverrideList != null )
			{
				_specialTileOverrideList.Dispose();
				_specialTileOverrideList = null;
			}
		}
		
		#region ISpecialTileManager
		public ISpecialBingoTile MakeSpecialBingoTile(int specialTileId)
		{
			var specialTileData = _specialTileList.LoadBySpecialTileId(specialTileId);
			
			// An override for the same id replaces the base list's data entirely rather than
			// merging with it.
			if( _specialTileOverrideList.HasSpecialTileOverride(specialTileId) == true )
			{
				specialTileData = _specialTileOverrideList.LoadBySpecialTileId(specialTileId);
			}
			
			// The id doubles as the tile type. Any id with no matching case, including values not
			// named in SpecialTileType, gets the plain SpecialBingoTile.
			var specialTileType = (SpecialTileType)specialTileId;
			switch( specialTileType )
			{
				case SpecialTileType.Chest:
				{
					return new SpecialBingoTileChest(specialTileData);
				}
				case SpecialTileType.BombLow:
				case SpecialTileType.BombMedium:
				case SpecialTileType.BombHigh:
				{
					return new SpecialBingoTileBomb(specialTileData);
				}
				case SpecialTileType.FreeDaub:
				case SpecialTileType.ImageForceDaub:
				{
					return new SpecialBingoTileFreeDaub(specialTileData);
				}
				case SpecialTileType.InstantBingo:
				{
					return new SpecialBingoTileInstantBingo(specialTileData);
				}
				default:
				{
					return new SpecialBingoTile(specialTileData);
				}
			}
		}
		#endregion
		
		#region IGameContextModel
		public void InitGameContextModel (Belsavel.Core.IGameContextController gcController)
		{
			this._specialTileList = new SpecialTileList();
			this._specialTileList.PropertyName = "SpecialTileList";
			this._specialTileList.Optional = true;
			this._specialTileList.CacheType = Core.GameContext.CacheDataType.System;
			this._specialTileList.InitGameContextModel (gcController);
			
			this._specialTileOverrideList = new GameDataSpecialTileOverrideList();
			this._specialTileOverrideList.PropertyName = "BingoGameData";
			this._specialTileOverrideList.Optional = true;
			this._specialTileOverrideList.CacheType = Core.GameContext.CacheDataType.System;
			this._specialTileOverrideList.InitGameContextModel (gcController);
		}
		#endregion
	}
}
