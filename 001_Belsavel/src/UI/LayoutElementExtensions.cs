using UnityEngine.UI;

namespace Belsavel.UI
{
	public static class LayoutElementExtensions
	{
		public static void Configure(this LayoutElement layoutElement, LayoutElementConfig config)
		{
			layoutElement.minWidth = config.minWidth;
			layoutElement.minHeight = config.minHeight;
		}
	}
}
