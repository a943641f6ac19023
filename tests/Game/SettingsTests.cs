using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Lobby;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SettingsTests
	{
		/// <summary>The lobby with today's bonus already claimed, so no bonus dialog stands in front.</summary>
		static LobbyApp ClaimedLobby(AppConstantsMessage constants)
		{
			constants.dailyBonusInterval = 1000;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), cardsShownPerPage = 1, prevSpecialBonusTime = TimeUtils.Now });
			var schedule = new GameContextMessage();
			schedule.keys = new[] { "DailyBonusSchedule" };
			schedule.values = new[] { new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1 }, values = new[] { 100 } }) };
			Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(schedule));
			return app;
		}

		static SettingsView OpenSettings(LobbyApp app)
		{
			app.Start();
			Assert.Single(app.canvas.GetComponentsInChildren<LobbyHUDView>()).OnSettingPressed();
			Engine.Run(2);
			return Assert.Single(app.canvas.GetComponentsInChildren<SettingsView>());
		}

		[Fact]
		public void TheLobbySettingsButtonOpensSettingsAndClosingSendsTheChangedCardAndTileSettings()
		{
			var constants = new AppConstantsMessage();
			constants.shouldShowFlashingTilesToggle = true;
			constants.cardsShownPerPageSettingsMessage = new CardsShownPerPageSettingsMessage { shouldShowCardsPerPageSetting = true, cardsShownPerPageMin = 1, cardsShownPerPageMax = 4 };
			var app = ClaimedLobby(constants);
			try
			{
				SettingsView dialog = OpenSettings(app);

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
