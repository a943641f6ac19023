namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// A message that carries the player's core profile.
	/// </summary>
	public interface IUserInfoMessage
	{
		UserInfoMessage UserInfo { get; }
	}
}
