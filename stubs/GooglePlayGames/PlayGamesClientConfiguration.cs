// Stand-in for the Google Play Games plugin's client configuration (GooglePlayGames.BasicApi):
// the builder gives an empty configuration.
namespace GooglePlayGames.BasicApi
{
	public partial struct PlayGamesClientConfiguration
	{
		public partial class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}
