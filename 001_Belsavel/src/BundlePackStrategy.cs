/*
 * Adapts the active bundle pack held by the BundlePacksInfo singleton for the bundle pack UI.
 * Titles and timer labels are resolved through AppStrings, content entries become BundlePackItem
 * objects, and store products are fetched on demand. Each property reads the singleton when it is
 * called, so values follow whichever pack is active at that moment. Product and BaseProduct stay
 * null until RequestProducts reaches its success callback, and DisplayedDiscount reports 0 until
 * then.
 */
using Belsavel.BundlePacks.UI;
using Belsavel.CurrencyShop;
using Belsavel.Core;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using System;

namespace Belsavel
{
    namespace BundlePacks
    {
        public class BundlePackStrategy : IBundlePackStrategy
        {
            /// <summary>
            /// The base getter fills this with a null-object responder when it is empty, so that
            /// getter never returns null.
            /// </summary>
            protected IBundlePackItemTouchResponder _bundlePackItemTouchResponder = null;
            
            IStoreProduct _product;
            IStoreProduct _baseProduct;
            public virtual string Title {
                get {
                    return AppStrings.Instance.StringForKey(BundlePacksInfo.Instance.Title);
                }
            }
            
            public IStoreProduct Product {
                get {
                    return _product;
                }
            }

            public IStoreProduct BaseProduct
            {
                get
                {
                    return _baseProduct;
                }
            }
            
            /// <summary>
            /// The store product's own discount wins; a product discount of 0 falls back to the
            /// configured one. For example, Product.Discount 0 with a configured 30 shows 30, while
            /// Product.Discount 20 shows 20.
            /// </summary>
            public int DisplayedDiscount {
                get {

            		if( Product == null) {
                        return 0;
                    }
                    
                    int productDiscount = Product.Discount;
                    if (productDiscount == 0){
                        return BundlePacksInfo.Instance.DisplayedDiscount;
                    }

                    return productDiscount;
                }
            }
            
            public bool ShouldShowTimer {
                get {
                    return BundlePacksInfo.Instance.ShouldShowTimer();
                }
            }

            public int TimeLeft {
                get 
                {
                    // BundlePacksInfo.TimeLeft is a long and goes negative once the pack's end
                    // time has passed; here it is narrowed to int.
                    return (int)BundlePacksInfo.Instance.TimeLeft;
                }
            }

            public string LabelInPlaceOfTimer {
                get 
                {
                    return AppStrings.Instance.StringForKey(BundlePacksInfo.Instance.LabelInPlaceOfTimer);
                }
            }
            
            public virtual List<IBundlePackItem> Items {
                get {
                    // Every read builds a new list of new BundlePackItem objects. An entry is
                    // featured when its item id appears in the pack's FeaturedItemIds.
                    List<BundlePackContentMessage> contentMessages = BundlePacksInfo.Instance.Content;
                    List<IBundlePackItem> content = new List<IBundlePackItem>();
                    
                    for (int i = 0; i < contentMessages.Count; i++) {
                        BundlePackContentMessage contentMessage = contentMessages[i];
                        bool isFeatured = BundlePacksInfo.Instance.FeaturedItemIds.Contains(contentMessage.itemId);
                        content.Add(new BundlePackItem( contentMessage, isFeatured));
                    }
                    return content;
                }
            }

            public virtual IBundlePackItemTouchResponder BundlePackItemTouchResponder {
                get {
                    if (_bundlePackItemTouchResponder == null) {
                        _bundlePackItemTouchResponder = new NullBundlePackItemTouchResponder();
                    }
                    return _bundlePackItemTouchResponder;
                }
            }
            
            public virtual string FormatTimeLeftString(int remainingSeconds)
            {
                return TimeUtils.FormatInHMS(remainingSeconds);
            }

            public void RequestProducts(Action<IStoreProduct, IStoreProduct> callback, Action errorCallback)
            {
                // The product list passed to the success lambda is not used. Once the list request
                // succeeds, both products are looked up by the active pack's ids, stored, and
                // handed to the callback. On failure, errorCallback is passed straight through and
                // the stored products keep their earlier values.
                StoreProductManager.Instance.RequestStoreProductList((IStoreProduct[] productList) =>
                {
                    _product = StoreProductManager.Instance.ProductForProductId(BundlePacksInfo.Instance.ProductId);
                    _baseProduct = StoreProductManager.Instance.ProductForProductId(BundlePacksInfo.Instance.OldProductId);
                    callback(_product, _baseProduct);
                },
                                                             errorCallback,
                                                             false);
            }
        }
    }
    
}
