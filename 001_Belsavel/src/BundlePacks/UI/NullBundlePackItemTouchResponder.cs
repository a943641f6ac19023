/*
 * An item touch responder whose handler is empty, so touching a bundle pack item does nothing.
 */
using UnityEngine;

namespace Belsavel.BundlePacks.UI {
	public class NullBundlePackItemTouchResponder : IBundlePackItemTouchResponder {
		public void OnBundlePackItemTouched(RectTransform sourceButtonTransform, IBundlePackItem bundlePackItem)
		{
		}
	}
}
