/*
 * Tutorial step that swaps in the tutorial currency manager and opens the tutorial bingo room
 * behind a full-screen loading view. On start it saves the current currency manager, creates a
 * TutorialBingoRoomController wired to two flags and presents the loader. When the screen is
 * covered, room 1's background is created, the lobby is disposed, the game camera is selected and
 * the loader is dismissed. When the loader animation clears, the room id is set and the controller
 * is registered with the application. The step exits once card 1 is tapped, and ending it restores
 * the saved currency manager.
 */
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tutorials;

namespace Belsavel.Game.Tutorials.Actions
{
	public class TutorialActionEnterPregame : TutorialAction
	{
        const int kRoomId = 1; // temporary hard coded to 1, can change for different layout.

        FullScreenLoadingViewController _fullScreenLoadingViewController;

        bool _fullScreenAnimationCompleted;

        TutorialBingoRoomController _roomController;

        bool _exitConditionMet;
        bool _finishedLoading;

        ICurrencyManager _cachedCurrencyManager;
		
		public TutorialActionEnterPregame()
		{
		}
		
		public override void OnActionStarted()
		{
            _finishedLoading = false;
            _exitConditionMet = false;
            _fullScreenAnimationCompleted = false;

			// Saved before the swap so OnActionEnded can put the original back.
			_cachedCurrencyManager = CurrencyManagerFactory.GetCurrencyManager ();
			CurrencyManagerFactory.SetCurrencyManager (new TutorialCurrencyManager ());

            _roomController = new TutorialBingoRoomController(ApplicationController.Instance.ApplicationTransform, 
                                                              HandleFinishedLoading,
                                                              HandleExitConditionMet);
            _fullScreenLoadingViewController = new FullScreenLoadingViewController("FullScreenRoomLoadingView",
                                                                                   HandleFullScreenCovered, 
                                                                                   HandleLoadAnimationCleared);
            FullScreenLoadingViewController.Present(_fullScreenLoadingViewController);
		}

        void HandleFullScreenCovered()
        {
            IRoom room = RoomList.Instance.LoadById(kRoomId);
            // The background is created here, before HandleLoadAnimationCleared calls
            // SetCurrentRoomId, so card-select loading finds it when it prepares the background.
            _roomController.CreateRoomBackground(room.Background);

            // switch to another room. this is our lobby, set destroy flow
            ApplicationController.Instance.LobbyController.Dispose();

            CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("BingoGameCamera");
            _fullScreenLoadingViewController.Dismiss();
        }

        void HandleLoadAnimationCleared()
        {
            _roomController.SetCurrentRoomId(kRoomId);
            // Registering the controller lets later steps such as TutorialActionEnterPostGame
            // reach its HUD and game through ApplicationController.
            ApplicationController.Instance.BingoRoomController = _roomController;
            
            _fullScreenAnimationCompleted = true;
        }
		
		public override void OnActionEnded()
		{
			CurrencyManagerFactory.SetCurrencyManager (_cachedCurrencyManager);
		}
		
		public override bool IsExitConditionMet()
		{
            return _exitConditionMet;
		}
		
		public override bool IsFinishedLoading()
		{
			// Card selection must have finished loading and the loader animation must have
			// cleared; the two callbacks may arrive in either order.
			return _finishedLoading && _fullScreenAnimationCompleted;
		}

        private void HandleExitConditionMet()
        {
            _exitConditionMet = true;
        }

		private void HandleFinishedLoading()
		{
			_finishedLoading = true;
		}
	}
}
