/*
 * Wraps a collectible so it can be granted as a reward: identity and icon properties forward to
 * the wrapped collectible, and Apply marks it owned through the shared collectible manager. It
 * always counts as one item and uses the collectible's Icon for its sprite names, with empty
 * strings for other display text.
 */
using Belsavel.Game.Collectibles;
using Belsavel.Rewards;
using Belsavel.Core;

namespace Belsavel.Game.Rewards
{
	public class CollectibleReward : ICollectible, IReward
	{

		private ICollectible _collectible;

		public CollectibleReward(ICollectible collectible)
		{
			_collectible = collectible;
		}

		public CollectibleReward(int roomId, int collectibleId)
		{
			// Requires CollectibleManagerFactory to have a manager set; otherwise this constructor
			// throws.
			_collectible = CollectibleManagerFactory.GetManager().GetCollectible(roomId, collectibleId);
		}

		public string InteractiveSoundName
		{
			get
			{
				return string.Empty;
			}

			set
			{
				S8Debug.LogMethod();
				return;
			}
		}

		public string DisplaySpriteNameLarge
		{
			get
			{
				return Icon;
			}

			set
			{
				S8Debug.LogMethod();
				return;
			}
		}

		#region ICollectible implementation

		public int RoomId
		{

			get
			{
				return _collectible.RoomId;
			}
		}

		public int CollectibleId
		{

			get
			{
				return _collectible.CollectibleId;
			}
		}

		public int TileIndex
		{

			get
			{
				return _collectible.TileIndex;
			}
		}

		public string Icon
		{

			get
			{
				return _collectible.Icon;
			}
		}

		public string SilhouetteIcon
		{

			get
			{
				return _collectible.SilhouetteIcon;
			}
		}
		#endregion

		#region IReward implementation

		public void Apply()
		{
			// Ownership is recorded in the manager's data provider; the bool result of
			// SetCollectibleOwned is not passed on.
			CollectibleManagerFactory.GetManager().SetCollectibleOwned(RoomId, CollectibleId);
		}

		public int Count()
		{
			return 1;
		}

		public string DisplayInteractiveSpriteName()
		{
			return Icon;
		}

		public string DisplayValueKey()
		{
			return string.Empty;
		}

		public string DisplayText()
		{
			return string.Empty;
		}

		public string DisplayPrefabName()
		{
			return string.Empty;
		}

		public IReward Add(IReward otherReward)
		{
			return null;
		}

		public string DisplaySpriteName()
		{
			return Icon;
		}

		#endregion
	}
}
