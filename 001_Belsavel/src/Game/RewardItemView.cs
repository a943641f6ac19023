/*
 * Fills a fixed set of reward slots from a list of data sources, with slot i taking entry i. Slots
 * past the end of the list, or every slot when the list is null, have their container hidden.
 * Filled slots are shown, get their amount text, and start an async sprite load by the entry's
 * image name.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class RewardItemViewDataSource
    {
        public string RewardAmount;
        public string RewardImage;
    }

    public class RewardItemViewList : MonoBehaviour, IConfigurable<IList<RewardItemViewDataSource>>
    {
        [SerializeField] private RewardItemOutlets[] _rewardItemViews;


        #region IConfigurable

        public void Configure(IList<RewardItemViewDataSource> dataSources)
        {
            // The loop runs over the UI slots, not the data, so extra entries are ignored; for
            // example 3 slots and 2 entries leave slot 2 hidden, while 2 slots and 3 entries drop
            // the third entry.
            for (int i = 0; i < _rewardItemViews.Length; i++)
            {
                var reward = _rewardItemViews[i];

                // set to false is the items rewarded is less than the rewardItem in the UI
                if (dataSources == null || i >= dataSources.Count)
                {   
                    if (reward.rewardContainer != null)
                    {
                        reward.rewardContainer.SetActive(false);
                    }
                    continue;
                }

                // Set amount of each rewardItem
                if (reward.rewardContainer != null)
                {
                    reward.rewardContainer.SetActive(true);
                }

                // Each outlet is optional, so a slot with no label or no image still gets its
                // other parts filled.
                if (reward.rewardAmountLabel != null)
                {
                    reward.rewardAmountLabel.text = dataSources[i].RewardAmount;
                }

                if (reward.rewardImage != null)
                {
                    reward.rewardImage.AsyncLoadSprite(dataSources[i].RewardImage);
                }
            }
        }
        #endregion

    }
}
