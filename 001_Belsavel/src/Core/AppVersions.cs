namespace Belsavel.Core
{
	/// <summary>
	/// The client features the server supports for this app version: a feature is supported when
	/// its name is in the server's list. With no data from the server, none is.
	/// </summary>
	public class AppVersions : GameContextModel<AppVersionsMessage, AppVersions>
	{
		public bool SupportsFeature(string feature)
		{
			return Data != null && Data.supportedFeatures != null && Data.supportedFeatures.Contains(feature);
		}
	}
}
