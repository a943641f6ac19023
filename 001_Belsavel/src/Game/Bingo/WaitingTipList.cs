/*
 * Keeps the waiting tips from the latest data and picks one at random in proportion to its weight,
 * using a total weight cached at each data update.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Game.Bingo
{
	[System.Serializable]
	public class WaitingTipList : Belsavel.Core.GameContextModel<WaitingTipListMessage, WaitingTipList>
	{
		int _cachedCumulativeWeight;
		List<WaitingTip> _list = new List<WaitingTip>();
		
		public WaitingTipList()
		{
		}
		
		public WaitingTip GetRandomWaitingTip()
		{
			// The integer Range excludes max, so with weights 3, 1 and 2 (total 6), rolls 0–2 pick
			// the first tip, 3 picks the second and 4–5 pick the third. With no tips, the loop
			// finds nothing and null is returned.
			int randomWeight = UnityEngine.Random.Range (min: 0, max: _cachedCumulativeWeight);
			
			for (int i = 0; i < _list.Count; ++i) 
			{
				var item = _list [i];
				randomWeight -= item.Weight;
				
				if (randomWeight < 0) 
				{
					return item;
				}
			}
			
			return null;
		}
		
		protected override void HandleDataUpdated (WaitingTipListMessage data)
		{
			_cachedCumulativeWeight = 0;
			_list.Clear();
			
			if (Data == null
			    || Data.waitingTips == null)
				return;
			
			for (int i = 0; i < Data.waitingTips.Length; ++i)
			{
				var message = Data.waitingTips [i];
				var item = new WaitingTip (message);
				
				_list.Add (item);
				_cachedCumulativeWeight += item.Weight;
			}
		}
	}
}
