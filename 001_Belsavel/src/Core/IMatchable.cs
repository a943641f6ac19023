namespace Belsavel.Core
{
	/// <summary>
	/// Something a requirement or quest criterion can be matched against.
	/// </summary>
	public interface IMatchable
	{
	}
}
