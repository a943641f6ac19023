/*
 * Loading flag, data provider and callback subscriber, used by ISocialCollectionView through
 * IConfigurable.
 */
using Belsavel.UI;

namespace Belsavel.Game.Social
{
	public struct SocialCollectionViewConfig
	{
		public bool isLoadingData;
		public ICollectionViewDataProvider dataProvider;
		public ICollectionElementCallbackSubscriber callBackSubscriber;

	}
}
