using UnityEngine;

namespace Belsavel.BundlePacks.UI
{
	/// <summary>
	/// Told when the player touches an item cell of the bundle dialog.
	/// </summary>
	public interface IBundlePackItemTouchResponder
	{
		void OnBundlePackItemTouched(RectTransform sourceButtonTransform, IBundlePackItem bundlePackItem);
	}
}
