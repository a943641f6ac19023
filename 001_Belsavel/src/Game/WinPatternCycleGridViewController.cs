/*
 * Drives a grid view through a data source's win patterns in a loop. Present configures the view
 * for the current pattern and schedules a callback every 0.8 seconds, which advances the pattern
 * index, refreshes and schedules itself again. Dismiss stops the loop. ConfigDelegate must be set
 * before Present, because Refresh reads its data source.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class WinPatternCycleGridViewController : IWinPatternCycleGridViewData, IViewControllerCollectionElement
	{
		const int kPoolLimit = 8;
		const float kDelayBetweenCycle = 0.8f;
		
		WinPatternCycleGridView _view;
		int _currentWinPatternIndex = 0;
		int _gridIndex;
		CoroutineHelper _cycleHelper;
	
		public WinPatternCycleGridViewController(WinPatternCycleGridView view, int gridIndex)
		{
			_currentWinPatternIndex = 0;
			_gridIndex = gridIndex;
			_view = view;
		}
		
		public WinPatternConfig ConfigDelegate { get; set; }
		public int WinPatternMask { get; private set; }
		
		public void Present()
		{
			ShowView();
		}
		
		public void Refresh()
		{
			if (_view == null)
				return;
			
			// The mask comes from the data source for this grid's index and the current pattern,
			// and the view reads it back through this object.
			WinPatternMask = ConfigDelegate.dataSource.WinPatternMask(_gridIndex, _currentWinPatternIndex);
			_view.Configure(this);
		}
		
		public void Dismiss()
		{
			if (_cycleHelper != null)
			{
				_cycleHelper.Stop();
				_cycleHelper = null;
			}
		}

		#region private methods
		void ShowView()
		{
			Refresh();
			_cycleHelper = CoroutineHelper.DoAfterDelay(kDelayBetweenCycle, DelayCycle);
		}
		
		void CycleNextWinPattern()
		{
			_currentWinPatternIndex++;
			
			// The index wraps at maxWinPatternIdCount, so a count of 3 cycles 0, 1, 2, 0.
			if (_currentWinPatternIndex >= ConfigDelegate.maxWinPatternIdCount)
			{
				_currentWinPatternIndex = 0;
			}
		}
		
		void DelayCycle(bool stopped)
		{
			// Dismiss nulls the helper, so a callback already queued stops the loop instead of
			// rescheduling; a stopped helper's callback stops it too.
			if (_cycleHelper == null || stopped)
				return;

			CycleNextWinPattern();
			Refresh();
			_cycleHelper = CoroutineHelper.DoAfterDelay(kDelayBetweenCycle, DelayCycle);
		}
		#endregion
	}
}
