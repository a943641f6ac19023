namespace Belsavel.UI
{
	/// <summary>
	/// Width and height of a collection element, in layout units.
	/// </summary>
	public struct Size
	{
		public float width;
		public float height;

		public Size(float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
