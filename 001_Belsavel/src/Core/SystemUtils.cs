namespace Belsavel.Core
{
	/// <summary>
	/// Facts about the device's system; Country names the player's country.
	/// </summary>
	public static class SystemUtils
	{
		public enum Country
		{
		}
	}
}
