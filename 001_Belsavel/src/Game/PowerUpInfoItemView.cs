/*
 * Power-up info entry: a plain config class plus the view that shows one entry. Configure copies
 * the name and description into labels and starts an asynchronous sprite load for the image.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class PowerUpInfoItemConfig
	{
		public string powerUpName;
		public string powerUpImage;
		public string powerUpDescription;
	}

	/// <summary>
	/// Name, image and description of one power-up in the info dialog.
	/// </summary>
	public class PowerUpInfoItemView : MonoBehaviour, IConfigurable<PowerUpInfoItemConfig>
	{
		[SerializeField] private FontController _nameLabel = null;
		[SerializeField] private Image _image = null;
		[SerializeField] private FontController _descriptionLabel = null;

		public void Configure(PowerUpInfoItemConfig config)
		{
			// None of the three serialized references is null-checked, so the prefab must assign
			// all of them.
			_nameLabel.text = config.powerUpName;
			_image.AsyncLoadSprite(config.powerUpImage, null, true, true);
			_descriptionLabel.text = config.powerUpDescription;
		}
	}
}
