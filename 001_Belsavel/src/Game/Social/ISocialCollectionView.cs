/*
 * Configured through SocialCollectionViewConfig and refreshed with a loading flag.
 */
using Belsavel.Core;

namespace Belsavel.Game.Social
{
	public interface ISocialCollectionView : IConfigurable<SocialCollectionViewConfig>
	{
		void Refresh (bool isLoadingData);
	}
}
