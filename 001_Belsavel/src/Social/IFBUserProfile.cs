namespace Belsavel.Social
{
	/// <summary>
	/// A Facebook user as the game shows them: id and full name.
	/// </summary>
	public interface IFBUserProfile
	{
		string Fbuid { get; }
		string Fullname { get; }
	}
}
