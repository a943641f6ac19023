/*
 * Single flag for whether the social view shows the Facebook login.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialViewDataSource 
	{
		bool ShouldDisplayFacebookLogin { get; }
	}
}
