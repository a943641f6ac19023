/*
 * Presents a dialog telling the player that the flash tournament bracket has ended, and offers a
 * play-now action that opens the flash tournament room. Present wraps ShowView in a presentation
 * action and pushes it as a request. ShowView loads the dialog, configures the view with this
 * controller as both data source and delegate, and subscribes to the dialog's events. Dismiss
 * cancels the request and hides the dialog. The dismiss callback that follows removes the request,
 * unsubscribes and drops the dialog and view references.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using UnityEngine;

    using Belsavel.Core;
    using Belsavel.UI;
    using AppStringsModel = Belsavel.Core.GameContextModel<Belsavel.Core.GameContext.AppStringsMessage, Belsavel.Core.AppStrings>;
    using AppConstantsModel = Belsavel.Game.AppConstants;

    public class FlashTournamentBracketExpiredViewController :
        IFlashTournamentBracketExpiredViewDataSource,
        IFlashTournamentBracketExpiredViewDelegate,
        IViewEventSubscriber,
        IViewDismissSubscriber
    {
        //
        // member variables
        //
        private FlashTournamentBracketExpiredView _view;
        private Dialog _dialog;
        /// <summary>
        /// Set only by Present; OnViewDismiss uses it without a null check, so Present must run
        /// before the dialog can be dismissed.
        /// </summary>
        private PresentViewRequest _presentViewRequest;

        
        //
        // IViewDismissSubscriber delegation
        //
        void IViewDismissSubscriber.OnViewDismiss(GameObject view)
        {
            // Runs once the dialog has been dismissed; after the references are cleared, a second
            // Dismiss finds no dialog to hide.
            _presentViewRequest.Remove();
            _dialog.UnsubscribeToViewEvents(this);

            _dialog = null;
            _view = null;
        }


        //
        // IFlashTournamentBracketExpiredViewDelegate delegation
        //
        void IFlashTournamentBracketExpiredViewDelegate.HandlePlayNowPressed()
        {
            // The room id is looked up only now, through TournamentData, so it comes from the
            // manager's state at the moment of the press.
            Dismiss();
            ApplicationController.Instance.GoToBingoRoom(TournamentData.RoomId);
        }

        void IFlashTournamentBracketExpiredViewDelegate.HandleCloseButtonPressed()
        {
            Dismiss();
        }

        //
        // IFlashTournamentBracketExpiredViewDataSource delegation
        //
        public String Body
        {
            get
            {
                // Both branches pass the same four arguments in the same order (most recent
                // bracket colour and name, then current bracket colour and name); only the string
                // key depends on whether the player took part.
                if(FlashTournamentManager.HasPlayedInMostRecentTournament) {
                    return
                        AppStringsModel.Instance.StringForKey(
                            "FLASH_TOURNAMENT:EXPIRED_BRACKET:BODY:PLAYED_ANY",
                            FlashTournamentManager.MostRecentBracketNameInnerShadowColor,
                            FlashTournamentManager.MostRecentBracketName,
                            FlashTournamentManager.BracketNameInnerShadowColor,
                            FlashTournamentManager.BracketName
                        );
                } else {
                    return
                        AppStringsModel.Instance.StringForKey(
                            "FLASH_TOURNAMENT:EXPIRED_BRACKET:BODY:NEVER_PLAYED",
                            FlashTournamentManager.MostRecentBracketNameInnerShadowColor,
                            FlashTournamentManager.MostRecentBracketName,
                            FlashTournamentManager.BracketNameInnerShadowColor,
                            FlashTournamentManager.BracketName
                        );
                }
            }
        }

        // private properties
        private IFlashTournamentManager FlashTournamentManager
        {
            get
            {
                // Fetched from the factory on every access rather than cached, so each read sees
                // whichever manager the factory returns at that time.
                return FlashTournamentManagerFactory.GetManager();
            }
        }

        private ITournamentRoomData TournamentData
        {
            get
            {
                // Loads the room for the configured flash tournament group id on each access;
                // nothing is cached here.
                return
                    TournamentManagerFactory.GetManager().LoadTournamentRoomByGroupId(
                        AppConstantsModel.Instance.FlashTournamentGroupId
                    );
            }
        }

        public static void Present(FlashTournamentBracketExpiredViewController controller, ViewPresentation mode)
        {
            // The action only holds ShowView; nothing is loaded until the request's turn comes.
            IPresentationAction presentAction = new UniquePresentViewAction<FlashTournamentBracketExpiredViewController>(controller.ShowView);
            controller._presentViewRequest = new PresentViewRequest(presentAction, mode);
            controller._presentViewRequest.Push();
        }

        private void ShowView()
        {
            // The callback runs after the named prefab has loaded. Only then are _view and _dialog
            // set, so a Dismiss before that only cancels the request.
            _presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.Create<Dialog>(
                "FlashTournamentBracketOverDialog",
                delegate(Dialog dialog)
                {

                    _view = dialog.GetComponent<FlashTournamentBracketExpiredView>();
                    _view.Configure(new FlashTournamentBracketExpiredViewConfig() {
                        viewDelegate = this,
                        dataSource = this,
                    });

                    _dialog = dialog;
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    // This subscription is what delivers OnViewDismiss back to this controller.
                    _dialog.SubscribeToViewEvents(this);
                    _dialog.Show();
                }
            );
        }

        private void Dismiss()
        {
            // Both checks let Dismiss run safely before Present has been called or before the
            // dialog has finished loading.
            if(_presentViewRequest != null) {
                _presentViewRequest.Cancel();
            }

            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }
    }
}
