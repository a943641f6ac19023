using System;
using System.Collections.Generic;
using Belsavel.CurrencyShop;

namespace Belsavel.BundlePacks.UI
{
	/// <summary>
	/// What the bundle pack shows and sells; the app installs its own through
	/// BundlePacksManager.Initialize.
	/// </summary>
	public interface IBundlePackStrategy
	{
		string Title { get; }
		IStoreProduct Product { get; }
		IStoreProduct BaseProduct { get; }
		int DisplayedDiscount { get; }
		bool ShouldShowTimer { get; }
		int TimeLeft { get; }
		string LabelInPlaceOfTimer { get; }
		List<IBundlePackItem> Items { get; }
		IBundlePackItemTouchResponder BundlePackItemTouchResponder { get; }
		string FormatTimeLeftString(int remainingSeconds);
		void RequestProducts(Action<IStoreProduct, IStoreProduct> callback, Action errorCallback);
	}
}
