/*
 * Shows or hides one grid tile's image, and assigns enabled only when the requested state differs
 * from the current one.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class WinPatternCycleTileView : MonoBehaviour, Belsavel.Core.IConfigurable<bool>
	{
		[UnityEngine.SerializeField] private Image _image = null;
		
		public void Configure(bool isActive)
		{
			if (_image.enabled != isActive)
			{
				_image.enabled = isActive;
			}
		}
	}
}
