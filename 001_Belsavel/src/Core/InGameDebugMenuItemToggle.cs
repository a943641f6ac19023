/*
 * UI toggle for one debug menu item: Configure stores the item and the tap callback and shows the
 * item's name, SetToggled switches between the two visual states, and HandleTapped passes the item
 * back.
 */
using System;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Core
{
	public class InGameDebugMenuItemToggle : MonoBehaviour
	{
		public const string kPrefabName = "InGameDebugMenuItemToggle";

		[SerializeField]
		[Header("Outlets")]
		private FontController _itemNameText;

		[Space]
		[SerializeField]
		private GameObject _toggledContainer;

		[SerializeField]
		private GameObject    _notToggledContainer;

		[SerializeField]
		[Header("Properties")]
		[ReadOnly]
		private InGameDebugMenuItem _item;

		public  InGameDebugMenuItem Item                   { get { return _item; } }

		private Action<InGameDebugMenuItem> _tappedCallback;

		public void SetToggled(bool toggled)
		{
            // Exactly one of the two containers is active at a time.
            _toggledContainer.SetActive(toggled);
			_notToggledContainer.SetActive(!toggled);
		}

		public void Configure(InGameDebugMenuItem item, Action<InGameDebugMenuItem> tappedCallback)
		{
			_item              = item;
			_tappedCallback    = tappedCallback;
			_itemNameText.text = _item.Name;
		}

		public void HandleTapped()
		{
			// Configure must run first; until then the callback is null.
			_tappedCallback(_item);
		}
	}
}
