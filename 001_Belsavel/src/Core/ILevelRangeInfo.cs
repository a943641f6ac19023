namespace Belsavel.Core
{
	/// <summary>
	/// Something available within a range of player levels (packages, cell-board items).
	/// </summary>
	public interface ILevelRangeInfo
	{
	}
}
