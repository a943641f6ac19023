using UnityEngine.UI;

namespace Belsavel.UI
{
	public static class LayoutElementExtensions
	{
		public static void Configure(this LayoutElement layoutElement, LayoutElementConfig config)
		{
			// No config (a delegate may give none for a row): the slot keeps its sizes.
			if (config == null)
			{
				return;
			}
			layoutElement.minWidth = config.minWidth;
			layoutElement.minHeight = config.minHeight;
		}
	}
}
