namespace Belsavel.Social
{
	public class FBUserProfile : IFBUserProfile
	{
		public FBUserProfile(string fbuid, string fullname, string profileImageLink = null)
		{
			Fbuid = fbuid;
			Fullname = fullname;
			ProfileImageLink = profileImageLink;
		}

		public string Fbuid { get; private set; }

		public string Fullname { get; private set; }

		/// <summary>The picture's URL, as the friend lists give it.</summary>
		public string ProfileImageLink { get; private set; }
	}
}
