using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The tile view controllers of the running game by card and tile index, so that a tile can
	/// have its neighbours redrawn.
	/// </summary>
	public static class BingoTileViewControllerRegistry
	{
		private static readonly Dictionary<string, BingoTileViewController> _viewControllers = new Dictionary<string, BingoTileViewController>();

		public static void Register(int cardIndex, int tileIndex, BingoTileViewController viewController)
		{
			_viewControllers[MathUtils.GetKey(cardIndex, tileIndex)] = viewController;
		}

		/// <summary>
		/// Null when no controller is registered there.
		/// </summary>
		public static BingoTileViewController GetViewController(int cardIndex, int tileIndex)
		{
			BingoTileViewController viewController;
			_viewControllers.TryGetValue(MathUtils.GetKey(cardIndex, tileIndex), out viewController);
			return viewController;
		}

		public static void Clear()
		{
			_viewControllers.Clear();
		}
	}
}
