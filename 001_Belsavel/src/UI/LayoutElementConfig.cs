namespace Belsavel.UI
{
	/// <summary>
	/// The sizes a LayoutElement slot takes (see LayoutElementExtensions.Configure).
	/// Unset values stay -1, which the layout system reads as "not set".
	/// </summary>
	public class LayoutElementConfig
	{
		public float minWidth;
		public float minHeight;
	}
}
