using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// One power-up entry of the info dialog, loaded under the list container.
	/// </summary>
	public class PowerUpInfoItemViewController : IConfigurable<PowerUpInfoItemConfig>, IViewControllerCollectionElement
	{
		private const string kItemViewPrefabName = "PowerUpInfoItemView";

		private GameObject _parentObject;
		/// <summary>
		/// Null until the prefab has loaded and again after Dismiss.
		/// </summary>
		private PowerUpInfoItemView _itemView;
		private IPrefabLoadRequest _loadRequest;
		private PowerUpInfoItemConfig _config;

		public PowerUpInfoItemViewController(GameObject parentObject)
		{
			_parentObject = parentObject;
		}

		/// <summary>
		/// Kept until the view exists; shown at once when it does.
		/// </summary>
		public void Configure(PowerUpInfoItemConfig config)
		{
			_config = config;
			Refresh();
		}

		public void Present()
		{
			_loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, kItemViewPrefabName, obj =>
			{
				_itemView = obj.GetComponent<PowerUpInfoItemView>();
				Refresh();
			}, null);
		}

		public void Refresh()
		{
			if (_itemView != null && _config != null)
			{
				_itemView.Configure(_config);
			}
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
	}
}
