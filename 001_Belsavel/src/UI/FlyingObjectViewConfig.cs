namespace Belsavel.UI
{
	/// <summary>
	/// What an IFlyingObjectView is configured with.
	/// </summary>
	public struct FlyingObjectViewConfig
	{
	}
}
