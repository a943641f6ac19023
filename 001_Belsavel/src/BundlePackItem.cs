/*
 * Turns one bundle pack content entry into the display data a reward cell needs. The constructor
 * loads the item by id, picks the featured or regular cell prefab, and fills the quantity and name
 * labels once. Outside code can only read these values; a derived class can reassign them through
 * the protected setters or override RewardPrefabName.
 */
using UnityEngine;

using Belsavel.Items;
using Belsavel.Core.GameContext;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.BundlePacks.UI;

namespace Belsavel
{
    namespace BundlePacks
    {
        public class BundlePackItem : IBundlePackItem
        {
            
            /// <summary>
            /// Filled from the loaded item's id in the constructor, not from message.itemId.
            /// </summary>
            private int _itemId = 0;
            private string _prefabName;
            /// <summary>
            /// This class never assigns the image prefab name, so it stays null unless a derived
            /// class sets ImagePrefabName.
            /// </summary>
            private string _imagePrefabName;
            private string _fallbackSprite;
            private string _quantityLabelText;
            private string _nameLabelText;
            
            public BundlePackItem(BundlePackContentMessage message, bool isFeatured)
            {
                // The item is loaded first because the icon, labels, name and id all come from it.
                var item = ItemFactory.LoadById<IItem>(message.itemId);
                PrefabName = isFeatured ? "BundlePackFeaturedItemCell" : "BundlePackItemCell";
                FallbackSprite = item.Icon;
                // With no LabelReplacement, the label is the message quantity formatted into the
                // BUNDLEPACKS:X string. Otherwise the replacement key is formatted with the item's
                // BonusAmount as a long time string, and message.quantity is not used.
                QuantityLabelText = (item.LabelReplacement == null)
                                ? AppStrings.Instance.StringForKey("BUNDLEPACKS:X", message.quantity)
                                : AppStrings.Instance.StringForKey(item.LabelReplacement, TimeUtils.FormatLongTimeString(item.BonusAmount))
                ;
                NameLabelText = item.Name;
                ItemId = item.ItemId;
            }
            
            public int ItemId
            {
                get
                {
                    return _itemId;
                }
                protected set
                {
                    _itemId = value;
                }
            }
            
            public string PrefabName
            {
                get
                {
                    return _prefabName;
                }
                protected set
                {
                    _prefabName = value;
                }
            }
            
            /// <summary>
            /// By default the reward view uses the same cell prefab as PrefabName; a subclass can
            /// override this to use another prefab.
            /// </summary>
            public virtual string RewardPrefabName{
                get{
                    return PrefabName;
                }
            }
            
            public string ImagePrefabName
            {
                get
                {
                    return _imagePrefabName;
                }
                protected set
                {
                    _imagePrefabName = value;
                }
            }
            
            public string FallbackSprite
            {
                get
                {
                    return _fallbackSprite;
                }
                protected set
                {
                    _fallbackSprite = value;
                }
            }
            
            public string QuantityLabelText
            {
                get
                {
                    return _quantityLabelText;
                }
                protected set
                {
                    _quantityLabelText = value;
                }
            }
            
            public string NameLabelText
            {
                get
                {
                    return _nameLabelText;
                }
                protected set
                {
                    _nameLabelText = value;
                }
            }
        }
    }
}
