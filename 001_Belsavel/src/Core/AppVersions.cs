namespace Belsavel.Core
{
	/// <summary>
	/// The client features the server supports for this app version. The message carries no
	/// fields on the wire (the type model reads none), so no feature is supported.
	/// </summary>
	public class AppVersions : GameContextModel<AppVersionsMessage, AppVersions>
	{
		public bool SupportsFeature(string feature)
		{
			return false;
		}
	}
}
