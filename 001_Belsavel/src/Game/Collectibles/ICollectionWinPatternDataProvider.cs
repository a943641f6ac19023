/*
 * Exposes one WinPatternMap and an event that passes a WinPatternMap to handlers through the
 * WinPatternMapDelegate alias.
 */
using System;

using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Collectibles
{
	using WinPatternMapDelegate = Action<WinPatternMap>;

	public interface ICollectionWinPatternDataProvider
	{
		event WinPatternMapDelegate CollectionWinPatternsUpdated;
		WinPatternMap CollectionWinPatterns { get; }
	}
}
