/*
 * Builds a debug panel from every concrete InGameDebugMenuItem type: it creates one toggle per
 * item, shows the first item, and swaps the displayed item when a toggle reports a tap.
 */
using System;
using Belsavel.Core.GameContext;
using UnityEngine;
using System.Collections.Generic;
using Belsavel.LorreNo;

namespace Belsavel.Core
{
	public class InGameDebugMenu : MonoBehaviour
	{
		private static InGameDebugMenuItem[] _menuItems;

		private static InGameDebugMenuItem[] MenuItems
		{
			get
			{
				if (_menuItems == null)
				{
					// Each implementation is created once and cached statically, so all menu
					// instances share the items; && binds before ||, so an item is kept in any
					// debug build, or when it allows testing users and the current user is one.
					_menuItems = TypeUtils<InGameDebugMenuItem>.ImplementationTypes
						.GetSelectEnumerable(t => (InGameDebugMenuItem)Activator.CreateInstance(t))
						.GetWhereEnumerable(item => item.AllowedForTestingUsers && GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser || Debug.isDebugBuild)
						.ToArray();

					// Sorts in descending order: an item with priority 200 comes ahead of one with
					// the default 100.
					Array.Sort(_menuItems, (a, b) => b.Priority.CompareTo(a.Priority));
				}

				return _menuItems;
			}
		}

		[Header("Outlets")]
		[SerializeField]
		private GameObject _menuItemContainer;

		[SerializeField]
		private GameObject _activeItemContainer;

		private List<InGameDebugMenuItemToggle> _toggles = new List<InGameDebugMenuItemToggle>();
		private InGameDebugMenuItem              _activeItem;

		private void Awake()
		{
			SetupMenuItems();
		}

		private void Update()
		{
			// Bring us to the very front.
			transform.SetAsLastSibling();
		}

		private void SetupMenuItems()
		{
			if (MenuItems.IsNullOrEmpty())
				return;

			for (var i = 0; i < MenuItems.Length; ++i)
			{
				var item   = MenuItems[i];
				var toggle = ResourcesUtils.Load<InGameDebugMenuItemToggle>(InGameDebugMenuItemToggle.kPrefabName, _menuItemContainer);
				toggle.Configure(item, HandleItemTapped);
			    _toggles.Add(toggle);
			}

            // Selects the highest-priority item so that a page is already showing when the menu
            // opens.
            HandleItemTapped(MenuItems[0]);
		}

		private void HandleItemTapped(InGameDebugMenuItem item)
		{
			foreach (var toggle in _toggles)
			{
			    toggle.SetToggled(toggle.Item == item);
			}

			// Deactivates the previous item's page before the new one is parented into the
			// container.
			CleanupActiveItem();

			_activeItem = item;
			_activeItem.AttachTo(_activeItemContainer);
		}

		private void CleanupActiveItem()
		{
			if (_activeItem == null)
				return;

			_activeItem.Cleanup();
			_activeItem = null;
		}
	}
}
