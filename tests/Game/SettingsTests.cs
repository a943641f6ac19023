using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Lobby;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SettingsTests
	{
		[Fact]
		public void TheLobbySettingsButtonOpensSettingsAndClosingSendsTheChangedCardAndTileSettings()
		{
			var constants = new AppConstantsMessage();
			constants.dailyBonusInterval = 1000;
			constants.shouldShowFlashingTilesToggle = true;
			constants.cardsShownPerPageSettingsMessage = new CardsShownPerPageSettingsMessage { shouldShowCardsPerPageSetting = true, cardsShownPerPageMin = 1, cardsShownPerPageMax = 4 };
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), cardsShownPerPage = 1, prevSpecialBonusTime = TimeUtils.Now });
			// Today's bonus is claimed, so no bonus dialog stands in front; the HUD shows the next one.
			var schedule = new GameContextMessage();
			schedule.keys = new[] { "DailyBonusSchedule" };
			schedule.values = new[] { new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1 }, values = new[] { 100 } }) };
			UnityEngine.Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(schedule));
			try
			{
				app.Start();
				Assert.Single(app.canvas.GetComponentsInChildren<LobbyHUDView>()).OnSettingPressed();
				Engine.Run(2);
				SettingsView dialog = Assert.Single(app.canvas.GetComponentsInChildren<SettingsView>());

				dialog.transform.Find("MaxCards/Toggle").GetComponent<Toggle>().isOn = true;
				dialog.OnMaxCardsPerPagePressed();
				dialog.transform.Find("FlashingTiles/Toggle").GetComponent<Toggle>().isOn = true;
				dialog.OnShowFlashingTilesPressed();
				Assert.Empty(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<ShowFlashingTilesChangeEventMessage>());
				dialog.OnClosePressed();
				Engine.Run(2);

				var sent = ChangeEventController.Instance.ChangeEvents.ToArray();
				Assert.Single(sent.OfType<CardsShownPerPageChangeEventMessage>());
				Assert.Single(sent.OfType<ShowFlashingTilesChangeEventMessage>());
				Assert.Equal(4, AppUserInfo.Instance.CardsShownPerPage);
				Assert.True(AppUserInfo.Instance.ShowFlashingTiles);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
