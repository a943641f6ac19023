namespace Belsavel.Core
{
	/// <summary>
	/// A placement handed to an object that configures itself from it (IConfigurable), or
	/// recommended for a new board item.
	/// </summary>
	public struct TransformData
	{
	}
}
