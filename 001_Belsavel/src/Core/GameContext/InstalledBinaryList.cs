namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The binaries installed on the device as the game context lists them; nothing in the game reads it yet.
	/// </summary>
	public class InstalledBinaryList : GameContextModel<InstalledBinaryListMessage, InstalledBinaryList>
	{
	}
}
