/*
 * An item view in the gift chooser. Configure binds a Toggle to the data source's group and state,
 * and the item reports every toggle change to its delegate with the item's index. It can be
 * configured again without stacking listeners.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	/// <summary>
	/// One gift item to choose: its icon, its description and a toggle in the dialog's group.
	/// </summary>
	public class SocialGiftChooseItemView : MonoBehaviour, IConfigurable<SocialGiftChooseItemViewConfig>
	{
		[SerializeField]
		Toggle _toggle;

		[SerializeField]
		FontController _descriptionLabel;

		[SerializeField]
		Image _iconImage;

		ISocialGiftChooseItemViewDataSource _dataSource;
		ISocialGiftChooseItemViewDelegate _delegate;

		public void Configure(SocialGiftChooseItemViewConfig config)
		{
			_dataSource = config.dataSource;
			_delegate = config.viewDelegate;

			// The listener is removed before group and isOn are set, because setting isOn can
			// raise onValueChanged and would report a selection back to the controller. Removing
			// it first also stops a second Configure from adding a duplicate listener.
			_toggle.onValueChanged.RemoveListener(OnToggleValueChanged);
			// The group is set before isOn, so turning this toggle on acts within the dialog's
			// shared group.
			_toggle.group = _dataSource.GiftToggleGroup;
			_toggle.isOn = _dataSource.Selected;
			_toggle.interactable = _dataSource.IsInteractable;
			_toggle.onValueChanged.AddListener(OnToggleValueChanged);

			_descriptionLabel.text = _dataSource.GiftDescription;
			_iconImage.AsyncLoadSprite(_dataSource.GiftIcon, (Action<bool>)null, true, true);
		}

		void OnToggleValueChanged(bool isOn)
		{
			// Reports both on and off changes with this item's index, and the controller decides
			// what each one means.
			_delegate.GiftItemSelect(isOn, _dataSource.ItemIndex);
		}
	}
}
