namespace Belsavel.Core
{
	/// <summary>
	/// Anchor of a tutorial guide bubble. The code names no member.
	/// </summary>
	public enum Anchor
	{
	}
}
