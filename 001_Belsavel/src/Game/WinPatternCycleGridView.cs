/*
 * Shows one win pattern on a grid of tile views: each tile is switched on or off from the mask bit
 * at its own index.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class WinPatternCycleGridView : MonoBehaviour, Belsavel.Core.IConfigurable<IWinPatternCycleGridViewData>
	{
		[UnityEngine.SerializeField] WinPatternCycleTileView[] _tileViews = null;
		
		public void Configure(IWinPatternCycleGridViewData data)
		{
			// With no tile views assigned, the data is ignored.
			if (_tileViews == null)
				return;

			int winPatternMask = data.WinPatternMask;
			
			for (int i = 0; i < _tileViews.Length; ++i)
			{
				var tileView = _tileViews [i];
				bool isActive = BitManipulationUtils.GetBitValue(winPatternMask, i);
				
				tileView.Configure(isActive);
			}
		}		
	}
}
