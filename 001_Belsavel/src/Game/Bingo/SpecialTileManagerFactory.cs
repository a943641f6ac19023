/*
 * Static holder for the single special tile manager. SetManager stores it, and GetManager throws
 * until a non-null manager is stored, including after SetManager(null).
 */
using System;
using Belsavel.Game.Collectibles;

namespace Belsavel.Game.Bingo
{
	public class SpecialTileManagerFactory
	{
		static ISpecialTileManager _specialTileManager;

		public static void SetManager(ISpecialTileManager collectibleManager)
		{
			_specialTileManager = collectibleManager;
		}

		public static ISpecialTileManager GetManager()
		{
			if (_specialTileManager == null)
			{
				throw new Exception("Manager not set for SpecialTileManagerFactory. Please make sure to call SetManager on initialization.");
			}

			return _specialTileManager;
		}
	}
}
