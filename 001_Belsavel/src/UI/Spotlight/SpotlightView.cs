using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;

namespace Belsavel.UI.Spotlight
{
	/// <summary>
	/// The full-screen overlay that draws the spotlight texture.
	/// </summary>
	public class SpotlightView : MonoBehaviour, IConfigurable<SpotlightViewConfig>
	{
		[SerializeField]
		private RawImage _image;

		/// <summary>
		/// Without a material the image keeps the one it has.
		/// </summary>
		public void Configure(SpotlightViewConfig config)
		{
			_image.texture = config.texture;
			if (config.material != null)
			{
				_image.material = config.material;
			}
		}
	}
}
