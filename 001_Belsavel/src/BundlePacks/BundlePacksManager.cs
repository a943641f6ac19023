/*
 * Lazily created singleton that exposes the current bundle pack offer. Display properties and
 * product requests are passed to a strategy object, which defaults to BundlePackStrategy when none
 * is set. Offer state is read from and written to the bundle packs game-context model. Initialize
 * subscribes to game-context and user-info changes. A BundlePacksInfo update or a level change may
 * assign the next pack: it is marked as seen, its offer count is incremented, a change event is
 * queued, and the user is saved to the offline cache. OnBundlePacksUpdated fires after each
 * refresh, each purchase marking and each pack assignment.
 */
using System;
using System.Collections.Generic;
using Belsavel.BundlePacks.UI;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.CurrencyShop;

namespace Belsavel.BundlePacks
{

    public class BundlePacksManager
    {

        public delegate void BundlePacksUpdated();

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public static event BundlePacksUpdated OnBundlePacksUpdated = () => {};

        private static BundlePacksManager _instance;

        private IBundlePackStrategy _strategy;

        private IBundlePackStrategy Strategy {
            get {
                // Also covers Initialize being given null, which brings back the default strategy
                // on the next access.
                if (_strategy == null) {
                    _strategy = new BundlePackStrategy ();
                }
                return _strategy;
            }
            set {
                _strategy = value;
            }
        }

        public static BundlePacksManager Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new BundlePacksManager();
                }
                return _instance;
            }
        }

        public bool ShouldShowTimer { get { return Strategy.ShouldShowTimer; } }

        public string Title { get { return Strategy.Title; } }

        public int TimeLeft { get { return Strategy.TimeLeft; } }

        public string LabelInPlaceOfTimer { get { return Strategy.LabelInPlaceOfTimer; } }

        public int DisplayedDiscount { get { return Strategy.DisplayedDiscount; } }

        public List<IBundlePackItem> Items { get { return Strategy.Items; } }

        public IStoreProduct Product { get { return Strategy.Product; } }

        /// <summary>
        /// The product with no discount applied.
        /// Null if no discount is applicable.
        /// </summary>
        public IStoreProduct BaseProduct { get { return Strategy.BaseProduct;} }

        public IBundlePackItemTouchResponder BundlePackItemTouchResponder { get { return Strategy.BundlePackItemTouchResponder; } }

        public void RequestProducts (Action<IStoreProduct, IStoreProduct> callback, Action errorCallback)
        {
            Strategy.RequestProducts (callback, errorCallback);
        }

        public string FormatTimeLeftString(int remainingSeconds)
        {
            return Strategy.FormatTimeLeftString(remainingSeconds);
        }

        /// <summary>
        /// Until this runs, game-context and level changes do not refresh the user's pack.
        /// </summary>
        public void Initialize(IBundlePackStrategy strategy = null)
        {
            Strategy = strategy;
            // A repeated call (the models are loaded again) keeps one subscription.
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
            UserInfo.OnUserInfoChanged -= HandleOnUserInfoChanged;
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
            UserInfo.OnUserInfoChanged += HandleOnUserInfoChanged;
        }

        public bool ShouldShowBundlePack()
        {
            // All four must hold: model data loaded, the user holds a pack, time left is above
            // zero, and the pack has not been bought.
            return GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.HasData() &&
                GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.HasUserBundlePack() &&
                GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.TimeLeft > 0 &&
                !GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.IsUserBundlePackPurchased();
        }

        public void MarkUserBundlePackAsPurchased() {
            if(GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.HasData()) {
                GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.MarkUserBundlePackAsPurchased();
                // Saved right after marking so the offline cache keeps the purchase.
                GameContextController.SaveUserToOfflineCache();
                OnBundlePacksUpdated();
            }
        }

        public string ProductId { get { return GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.ProductId; } }

        public string OldProductId { get { return GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.OldProductId; } }

        private void AssignNewBundlePackToUserIfNeeded()
        {
            if(GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.HasData()) {
                if(GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.IsUserReadyForNextBundle()) {
                    int bundlePackId = GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.GetNextBundlePackId();
                    // An id of 0 leads to no assignment.
                    if(bundlePackId != 0) {
                        MarkBundlePackAsSeen(bundlePackId);
                    }
                }
            }
        }

        private void MarkBundlePackAsSeen(int bundlePackId)
        {
            if(GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.HasData()) {
                // One timestamp is used for both the model and the change event so the two record
                // the same seen time.
                long seenTime = TimeUtils.Now;
                GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.SetUserBundlePack(bundlePackId, seenTime);
                GameContextModel<UserBundlePackOfferCountListMessage, UserBundlePackOfferCountManager>.Instance.IncrementOfferCountFor(bundlePackId);
                var changeEvent = new ShownPackChangeEventMessage();
                changeEvent.packId = bundlePackId;
                changeEvent.seenTime = seenTime;
                ChangeEventController.Instance.AddChangeEvent(changeEvent);
                GameContextController.SaveUserToOfflineCache();
                OnBundlePacksUpdated();
            }
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Only an update that includes this key triggers a refresh.
            if (updatedKeys.ContainsKey("BundlePacksInfo"))
            {
                RefreshUserBundlePack();
            }
        }

        private void HandleOnUserInfoChanged(UserInfo.UserInfoKeyType keyType)
        {
            if (keyType == UserInfo.UserInfoKeyType.Level)
            {
                // Only level changes trigger a refresh; other user-info keys are ignored.
                RefreshUserBundlePack();
            }
        }

        private void RefreshUserBundlePack()
        {
            AssignNewBundlePackToUserIfNeeded();
            // Raised even when no pack was assigned; when one was, listeners hear the event twice,
            // once from MarkBundlePackAsSeen and once here.
            OnBundlePacksUpdated();
        }

    }
}
