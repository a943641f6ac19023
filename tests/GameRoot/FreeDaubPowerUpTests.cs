/*
 * Plays one bingo card inside the app until the power-up charges. It then checks that a free-daub
 * power-up sent in the game context daubs every remaining tile, including one that was given a
 * chest special tile just before the power-up fires.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.PowerUps;
using Belsavel.Tests.Bingo;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class FreeDaubPowerUpTests
	{
		/// <summary>
		/// A free-daub power-up as the server lists it daubs as many undaubed tiles as it says,
		/// a tile that holds another special tile included.
		/// </summary>
		[Fact]
		public void AFreeDaubPowerUpDaubsEveryUndaubedTileItReachesEvenOneHoldingAChest()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				var steps = new PowerUpBehaviourPerLevelDictionaryMessage();
				// The behaviour is keyed by level 1, daubs up to 25 tiles and uses the free-daub
				// special tile; the chest is listed as a special tile too, so the manager can make
				// it later.
				steps.data[1] = new PowerUpBehaviourMessage { behaviour = "FreeDaub", amount = 25, specialTileId = (int)SpecialTileType.FreeDaub };
				RoomRound.Push(events.gameContext, new[] { "SpecialTileList", "PowerUps", "AppUserItemList" },
					new SpecialTileListMessage { values = new[] { new SpecialTileMessage { specialTileId = (int)SpecialTileType.FreeDaub }, new SpecialTileMessage { specialTileId = (int)SpecialTileType.Chest } } },
					new PowerUpListMessage { values = new[] { new PowerUpMessage { powerUpId = 4, itemId = 40, powerUpBehavioursPerLevel = steps } } },
					new AppUserItemListMessage { values = new[] { new AppUserItemAmountMessage { metaItemId = 40, count = 1 } } });
				RoomRound.StartOneCardGame(appController, room);
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				PowerUpController powerUps = room.PowerUpController;
				// Runs up to 900 frames of 0.1 seconds, daubing each called number by hand, until
				// the charge level leaves zero; the bound stops a round that never charges from
				// running forever.
				for (int i = 0; i < 900 && powerUps.PowerUpChargeLevel == 0; i++)
				{
					Engine.Run(1, 0.1f);
					foreach (int number in card.Numbers.Where(n => card.IsNumberCalled(n) && !card.IsTileDaubed(n)).ToArray())
						card.DaubTile(number);
				}
				// The first undaubed tile takes the chest, and SetSpecialTile returning true shows
				// it was placed.
				int chest = card.Numbers.First(n => !card.IsTileDaubed(n));
				Assert.True(card.SetSpecialTile(chest, SpecialTileManagerFactory.GetManager().MakeSpecialBingoTile((int)SpecialTileType.Chest)));

				powerUps.HandlePowerUpButtonPressed();

				Assert.All(card.Numbers, number => Assert.True(card.IsTileDaubed(number)));
			});
		}
	}
}
