using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Belsavel.Core;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.Host;
using Belsavel.Quests;
using Belsavel.Quests.Collections;
using Belsavel.Stubs.Server;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Belsavel.Tests.Start
{
	/// <summary>
	/// The program as a user starts it, in-process: a clean install, the server stand-in on the
	/// project's seed, the host's start run to the state asked for; then the user's presses
	/// (<see cref="UserInput"/>) with frames in real time between them.
	/// </summary>
	sealed class StartedApp : IDisposable
	{
		public readonly List<string> Lines = new List<string>();
		public readonly GameServer Server;
		public StartRun Run { get; private set; }
		readonly Settings _settings;
		readonly UserInput _user;
		readonly string _domain = AppConfig.Instance.Domain;

		/// <summary>
		/// The start opens on the world map (several worlds are open at the seed's level); for the
		/// lobby, the week's event is closed there and the first world pressed, and the lobby's offer
		/// of the first-play round declined. The server reads the seed file given, else the project's.
		/// </summary>
		public StartedApp(string untilState = "Lobby", bool untilChangeEventBatch = false, string seed = "")
		{
			Engine.Reset();
			ForgetEventListeners();
			StartHelpers.CleanInstall();
			_settings = new Settings { realTime = true, maxFrames = 3000, untilState = untilState == "Lobby" ? "WorldMap" : untilState, untilChangeEventBatch = untilChangeEventBatch, seed = seed };
			Server = new GameServer(_settings.SeedPath);
			Server.Output = Lines.Add;
			Run = new StartRun(Lines.Add);
			_user = new UserInput(Lines.Add);
			AppConfig.Instance.Domain = "127.0.0.1:" + Server.Start(0);
			Assert.True(Run.Run(_settings), string.Join("\n", Lines));
			if (untilState == "Lobby")
			{
				Press("WordsOfTheWeekDialog/Close");
				Press("WorldMapView/Classic");
				Assert.True(FramesUntil(() => ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Lobby")), string.Join("\n", Lines));
				// The lobby offers the first-play round: the user declines it.
				Press("MessageTwoActionsDialog/SecondButton");
			}
		}

		/// <summary>Closes what the start shows in front of the lobby: the new goal, then the daily bonus, claimed.</summary>
		public void CloseStartDialogs()
		{
			Press("AchievementNewGoalDialog/CloseButton");
			Press("DailyBonusWatchtoEarnDialog/ClaimButton");
		}

		/// <summary>
		/// From the world map (the start's state), as a user enters a room of the tournament world: the
		/// week's event closed, the world pressed, the lobby's first-play offer declined and its start
		/// dialogs closed, its right arrow pressed from the first room (7) to the room, and Play.
		/// </summary>
		public void EnterTournamentRoom(int roomId)
		{
			Press("WordsOfTheWeekDialog/Close");
			Press("WorldMapView/Tournament");
			Assert.True(FramesUntil(() => ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Lobby")), string.Join("\n", Lines));
			Press("MessageTwoActionsDialog/SecondButton");
			CloseStartDialogs();
			for (int room = 7; room < roomId; room++)
				Press("LobbyHUDView/RightButton");
			Press("LobbyHUDView/LobbyRoomView/PlayButton");
		}

		/// <summary>Taps the card picker's button whose tray shows the cost on the screen, once the picker shows it.</summary>
		public void PressCardCosting(string cost)
		{
			Func<string> card = () => _user.Screen().Select(l => Regex.Match(l, @"^\[text\] .*/(CardPickerView(#\d+)?)/Tray/Cost: " + cost + "$")).Where(m => m.Success).Select(m => m.Groups[1].Value).FirstOrDefault();
			Assert.True(FramesUntil(() => card() != null), "no card costing " + cost + "\n" + string.Join("\n", _user.Screen()));
			Press(card() + "/Button", 0);
		}

		/// <summary>
		/// Once the room's race for bingo is on, taps the card's called numbers until it can bingo, then its
		/// BINGO button; or until a tapped instant bingo (a special tile the server drew) bingoes it.
		/// </summary>
		public void PlayRoundToItsBingo()
		{
			var room = (BingoRoomController)ApplicationController.Instance.BingoRoomController;
			Func<bool> racing = () => room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("RaceForBingo");
			Assert.True(FramesUntil(racing, 400));
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
			for (int i = 0; i < 900 && racing() && !card.CanBingo(); i++)
			{
				Engine.Run(1, 0.1f);
				TapCalledNumbers(room);
			}
			if (racing())
				PressBingoOf(card);
		}

		/// <summary>Continues through the results (skipping chests not opened) until the card select is back.</summary>
		public void CloseResults()
		{
			Assert.True(FramesUntil(() =>
			{
				if (Object.FindObjectsOfType<Button>().Any(b => b.IsActive() && UserInput.PathOf(b.transform).EndsWith("CardPickerView/Button")))
					return true;
				TryPress("PostGameCollectionDialog/Continue", 3);
				TryPress("PostBingoRewardDialog/Continue", 3);
				TryPress("PostBingoRewardDialog/Bottom/Skip", 3);
				// The running event's dialog that the results show.
				TryPress("WordsOfTheWeekDialog/Close", 3);
				return false;
			}), string.Join("\n", _user.Screen()));
		}

		/// <summary>The player's taps, by their paths on the screen, on each called, undaubed number of the cards shown; the number of taps.</summary>
		public int TapCalledNumbers(BingoRoomController room)
		{
			int taps = 0;
			foreach (BingoCardView view in room.GetComponentsInChildren<BingoCardView>())
				foreach (BingoTileView tile in view.GetComponentsInChildren<BingoTileView>())
				{
					var number = tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>();
					int n;
					if (number.gameObject.activeSelf && int.TryParse(number.text, out n) && room.BingoGame.CardCollection.GetCardForIndex(0).IsNumberCalled(n))
					{
						Press(UserInput.ShownPath(tile.transform), 0);
						taps++;
					}
				}
			return taps;
		}

		/// <summary>Taps, by its path on the screen, the BINGO button that stands on the card.</summary>
		public void PressBingoOf(IBingoCardController card)
		{
			BingoButtonView button = Object.FindObjectsOfType<BingoButtonView>().Single(b =>
			{
				object controller = typeof(BingoButtonView).GetField("_delegate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
				return typeof(BingoButtonViewController).GetField("_cardController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller) == card;
			});
			Press(UserInput.ShownPath(button.transform), 0);
		}

		/// <summary>Presses the key and lets it go, then lets the frames pass.</summary>
		public void Key(string name, int frames = 2)
		{
			_user.Execute("key " + name);
			Frames(frames);
		}

		/// <summary>Types the text into the live input field whose path ends with the path.</summary>
		public void Type(string path, string text)
		{
			Assert.True(_user.Type(path, text), "nothing to type into at " + path + "\n" + string.Join("\n", _user.Screen()));
		}

		/// <summary>Chooses the option shown with the text in the live dropdown whose path ends with the path.</summary>
		public void Choose(string path, string option)
		{
			Assert.True(_user.Choose(path, option), "no option " + option + " to choose at " + path + "\n" + string.Join("\n", _user.Screen()));
		}

		/// <summary>Taps the live Button or Toggle whose path ends with the path, then lets the frames pass.</summary>
		public void Press(string path, int frames = 2)
		{
			Assert.True(TryPress(path, frames), "nothing to press at " + path + "\n" + string.Join("\n", _user.Screen()));
		}

		/// <summary>As a user tries a tap: false when no such button is there to press (none, hidden or not interactable).</summary>
		public bool TryPress(string path, int frames = 2)
		{
			bool pressed = _user.Press(path);
			Frames(frames);
			return pressed;
		}

		/// <summary>
		/// The app's event hub forgets its listeners: a view or controller an earlier app never
		/// dismissed (its room torn down mid-game) hears nothing of this one, nor this one's of the next;
		/// so do the games' static events, which a pathfinding game left undisposed still listens to.
		/// </summary>
		static void ForgetEventListeners()
		{
			((IDictionary)typeof(EventManager).GetField("_listeners", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
			BingoGame.GameSetupEnded = new S8Event<IBingoGame>();
			BingoGame.GameWillBeDisposed = new S8Event<IBingoGame>();
			// The loader adds the pathfinding hooks to these static lists at each start: each app has its own.
			BingoGame.PreGameSetupHooks = new HookList<IBingoGame, GameCard[]>();
			BingoRoomController.IntroTutorialIdHooks = new HookList<IRoom, int>();
		}

		public void Frames(int count)
		{
			Run.RunFrames(_settings, count);
		}

		/// <summary>Runs frames until the condition holds (false when it did not within the frames).</summary>
		public bool FramesUntil(Func<bool> condition, int maxFrames = 300)
		{
			for (int i = 0; i < maxFrames && !condition(); i++)
				Frames(1);
			return condition();
		}

		/// <summary>A later start: the app quits, what it saved kept, and starts again on the same server to the world map.</summary>
		public void Restart()
		{
			Quit();
			// A quit app leaves nothing: an object made while the scene was unloading goes too.
			Engine.Reset();
			Run = new StartRun(Lines.Add);
			Assert.True(Run.Run(_settings), string.Join("\n", Lines));
		}

		public void Dispose()
		{
			Quit();
			Server.Dispose();
			AppConfig.Instance.Domain = _domain;
			NotificationsPlugin.AndroidNotifications.token = "";
			StartHelpers.CleanInstall();
		}

		/// <summary>The app quits as the engine quits it: its objects go, what it saved stays.</summary>
		void Quit()
		{
			// The lobby's controllers listen to static events until the lobby is left.
			if (ApplicationController.Instance != null && ApplicationController.Instance.LobbyController != null)
				ApplicationController.Instance.LobbyController.Dispose();
			// The engine destroys the state behaviours with their Animator, and one in a state leaves it
			// (a room's stops listening to the app's events): the stand-in does not tell them.
			foreach (Animator animator in Object.FindObjectsOfType<Animator>())
				foreach (StateMachineBehaviour state in animator.GetBehaviours<StateMachineBehaviour>())
				{
					MethodInfo onDestroy = state.GetType().GetMethod("OnDestroy", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
					if (onDestroy != null)
						onDestroy.Invoke(state, null);
				}
			TournamentManagerFactory.Reset();
			ForgetEventListeners();
			// The visible quests outlive the app: the seed's go with it.
			VisibleQuestList.Instance.Reset(new IQuest[0]);
			Run.Dispose();
			Billing.BillingStore.Reset();
			Engine.Reset();
		}
	}
}
