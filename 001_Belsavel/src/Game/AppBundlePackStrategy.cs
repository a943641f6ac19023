/*
 * Builds the bundle pack screen content from the shared bundle packs model. The strategy reads the
 * title and content list from that model. It wraps each content message in an item that carries
 * its own prefab names and a featured flag.
 */
using UnityEngine;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game;
using Belsavel.BundlePacks;
using Belsavel.BundlePacks.UI;

namespace Belsavel.Game
{
    public class AppBundlePackItem : BundlePackItem
    {
        /// <summary>
        /// The view prefab name is set here, so each AppBundlePackItem uses the same item view
        /// regardless of its content.
        /// </summary>
        public AppBundlePackItem(BundlePackContentMessage message, bool isFeatured = false) : base(message, isFeatured)
        {
            PrefabName = "BundlePackItemView";
        }

        public override string RewardPrefabName
        {
            get
            {
                return "BundlePackResultItemView";
            }
        }
    }

    public class AppBundlePackStrategy : BundlePackStrategy
    {
        public override string Title
        {
            get
            {
                return GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.Title;
            }
        }

        /// <summary>
        /// Builds a new list on each read, one item per content message in content order. An entry
        /// is featured when its itemId appears in the model's FeaturedItemIds.
        /// </summary>
        public override List<IBundlePackItem> Items
        {
            get
            {
                List<BundlePackContentMessage> contentList = GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.Content;
                List<IBundlePackItem> items = new List<IBundlePackItem>();

                for (int i = 0; i < contentList.Count; i++)
                {
                    BundlePackContentMessage content = contentList[i];
                    var isFeatured = GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.FeaturedItemIds.Contains(content.itemId);
                    items.Add(new AppBundlePackItem(content, isFeatured));
                }

                return items;
            }
        }
        
        public override string FormatTimeLeftString(int remainingSeconds)
        {
            return TimeUtils.FormatDayOrHMSString(remainingSeconds);
        }
    }
}
