namespace Belsavel.Core.AppConstants
{
	/// <summary>
	/// A message that carries the constants the shared code reads (the app's AppConstants message).
	/// </summary>
	public interface ISharedConstants
	{
		SharedConstantsMessage SharedConstants { get; }
	}
}
