using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// One package slot of a store: loads the slot's prefab under the slot object, shows the item
	/// (and its regular amount when it is a discounted offer), and hands the item to the purchase
	/// callback when its buy button is pressed. While a purchase is pending the buy button is off.
	/// </summary>
	public class AppStoreItemViewController : IAppStoreItemViewDelegate, IViewControllerCollectionElement
	{
		private GameObject _parentObject;
		private ICurrencyShopItem _item;
		private ICurrencyShopItem _itemBeforeDiscount;
		private string _prefabName;
		private string _amountFormat;
		private string _amountNumberFormat;
		private Action<ICurrencyShopItem> _purchaseCallback;

		/// <summary>
		/// Null until the prefab has loaded and again after Dismiss.
		/// </summary>
		private AppStoreItemView _itemView;
		private IPrefabLoadRequest _loadRequest;
		private bool _isPurchasePending;

		/// <summary>
		/// amountFormat wraps the reward amount (e.g. "x{0}"); amountNumberFormat formats the
		/// number itself (e.g. "n0", empty for the plain number).
		/// </summary>
		public AppStoreItemViewController(GameObject parentObject, ICurrencyShopItem item, ICurrencyShopItem itemBeforeDiscount,
			string prefabName, string amountFormat, Action<ICurrencyShopItem> purchaseCallback, string amountNumberFormat)
		{
			_parentObject = parentObject;
			_item = item;
			_itemBeforeDiscount = itemBeforeDiscount;
			_prefabName = prefabName;
			_amountFormat = amountFormat;
			_purchaseCallback = purchaseCallback;
			_amountNumberFormat = amountNumberFormat;
		}

		public void Present()
		{
			_loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, _prefabName, obj =>
			{
				_itemView = obj.GetComponent<AppStoreItemView>();
				Refresh();
			}, null);
		}

		public void Refresh()
		{
			if (_itemView == null)
			{
				return;
			}

			bool isDiscounted = _item.IsDiscounted() || _itemBeforeDiscount.RewardAmount != _item.RewardAmount;
			_itemView.Configure(new AppStoreItemViewConfig
			{
				name = _item.Name,
				amount = FormatAmount(_item.RewardAmount),
				amountBeforeDiscount = isDiscounted ? FormatAmount(_itemBeforeDiscount.RewardAmount) : null,
				discount = _item.Discount,
				price = _item.PriceString,
				priceImage = _item.PriceImage,
				image = _item.Image,
				bannerType = _item.BannerType,
				isPurchaseEnabled = !_isPurchasePending,
				viewDelegate = this
			});
		}

		public void Dismiss()
		{
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}

			if (_itemView != null)
			{
				UnityEngine.Object.Destroy(_itemView.gameObject);
				_itemView = null;
			}
		}

		public void HandlePurchasePending()
		{
			_isPurchasePending = true;
			Refresh();
		}

		public void HandlePurchaseComplete()
		{
			_isPurchasePending = false;
			Refresh();
		}

		public void OnBuyButtonPressed()
		{
			if (_isPurchasePending)
			{
				return;
			}
			_purchaseCallback(_item);
		}

		private string FormatAmount(int amount)
		{
			return string.Format(_amountFormat, amount.ToString(_amountNumberFormat));
		}
	}
}
