/*
 * Places one special tile on the first card when the tutorial power-up fires. Configure copies the
 * special tile id from a power-up behaviour. Apply then asks the special-tile manager factory for
 * a tile with that id and sets it on card index 0 at tile position 68. Apply must follow
 * Configure, because until then the id is still 0.
 */
using System;
using Belsavel.Game.PowerUps;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public class TutorialFreeDaubPowerUpBehaviourSpecialTile : IDisposable, IConfigurable<IPowerUpBehaviour>, IBingoPowerUpBehaviour
	{
		public TutorialFreeDaubPowerUpBehaviourSpecialTile()
		{
		}

        public int Amount
		{
			get { return 1; } // don't care about amount here
		}

		private int SpecialTileId
		{
			get;
			set;
		}

		public void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel)
		{
			ICardCollectionData cardCollection = context.CardCollection;
			IBingoCardController cardController = cardCollection.GetCardForIndex(0);

			ISpecialBingoTile specialTile = SpecialTileManagerFactory.GetManager().MakeSpecialBingoTile(SpecialTileId);
			cardController.SetSpecialTile(68, specialTile);
		}

		#region IConfigurable

		public void Configure(IPowerUpBehaviour behaviour)
		{
			SpecialTileId = behaviour.SpecialTileId;
		}

		#endregion // IConfigurable

		#region IDisposable

		public void Dispose()
		{
		}

		#endregion // IDisposable
	}
}
