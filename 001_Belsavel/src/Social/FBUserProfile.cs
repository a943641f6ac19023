namespace Belsavel.Social
{
	public class FBUserProfile : IFBUserProfile
	{
		public FBUserProfile(string fbuid, string fullname)
		{
			Fbuid = fbuid;
			Fullname = fullname;
		}

		public string Fbuid { get; private set; }

		public string Fullname { get; private set; }
	}
}
