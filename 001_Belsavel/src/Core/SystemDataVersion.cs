namespace Belsavel.Core
{
	/// <summary>
	/// The version of the server's system data (the "SystemDataVersion" key of the game context);
	/// the asset manifests are fetched for it.
	/// </summary>
	public class SystemDataVersion : GameContextModel<string, SystemDataVersion>
	{
		public string SDV
		{
			get { return Data; }
		}
	}
}
