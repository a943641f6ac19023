namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// The brand a build is made for.
	/// </summary>
	public enum Brand
	{
		None
	}
}
