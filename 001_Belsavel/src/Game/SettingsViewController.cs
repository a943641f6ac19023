/*
 * Drives the settings dialog. Present queues ShowView with the presentation manager. Once the
 * "SettingsDialog" dialog is reused or created, ShowView subscribes to the Facebook login and
 * logout events, buffers the current cards-per-page, flashing-tiles and notification values, and
 * configures the view with this object as both data source and delegate. The music and effects
 * toggles write straight to the user model and update audio, while the other three toggles only
 * change the buffered fields. On dismiss, the changed buffered values are written back to the
 * models, the Facebook handlers are removed and ShowView is taken out of the presentation manager.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Game.ChangeEvents;
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game
{
    public class SettingsViewController : ISettingsViewDataSource, ISettingsViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// When true, the getters that report whether the cards-per-page and flashing-tiles toggles
        /// are interactable both return false; whether those settings are shown at all is decided
        /// separately by the app constants.
        /// </summary>
        public bool ShouldDisableCardRelatedToggles { get; set; }

        public SettingsViewController (bool shouldDisableCardRelatedToggles = false) 
        {
            ShouldDisableCardRelatedToggles = shouldDisableCardRelatedToggles;
        }

        /// <summary>
        /// The view is not shown here; the controller's ShowView is pushed to the presentation
        /// manager, and OnViewDismiss passes ShowView to Remove on that same manager.
        /// </summary>
        public static void Present (SettingsViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push (controller.ShowView, type);
        }

        private void ShowView ()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay ();
            // The callback runs once the dialog is available; the returned request is kept so that
            // CloseDialog can cancel a load that has not finished yet.
            _viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog> ("SettingsDialog", delegate (ReusableDialog reusableDialog) 
            {
                // These four subscriptions are paired with the four removals in OnViewDismiss.
                FacebookManager.OnLoginSuccess += OnFBLoggedIn;
                FacebookManager.OnLoginFailure += OnFBLoginFailed;
                FacebookManager.OnLogoutSuccess += OnFBLoggedOut;
                FacebookManager.OnLogoutFailure += OnFBLogoutFailed;
                _settingsView = reusableDialog.GetComponent<SettingsView> ();
                // A buffered field is only loaded when its setting is shown; QueueChangeEvents
                // checks the same flags, so an unloaded buffer is never written back.
                if (ShouldShowCardsPerPageSetting)
                {
                    _cardsShownPerPage = GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage;
                }
                if (ShouldShowFlashingTilesSettings)
                {
                    _showFlashingTiles = GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.ShowFlashingTiles;
                }
                // Unlike the two settings above, the notification state is buffered
                // unconditionally, and QueueChangeEvents compares it without any visibility check.
                _notificationEnabled = GameContextModel<IUserInfoMessage, Core.UserInfo>.Instance.AllLocalNotificationEnabled;
                // Refresh passes this object as the data source, so _settingsView and the buffered
                // fields have to be set before it runs.
                Refresh ();
                reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior> ();
                reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
                reusableDialog.SubscribeToViewEvents (this);
                reusableDialog.Show ();
            });
        }

        /// <summary>
        /// Builds a fresh config each time, so the Facebook event handlers can call this to
        /// configure the view again after a login or logout result.
        /// </summary>
        private void Refresh ()
        {
            SettingsView settingsView = _settingsView;
            SettingsViewConfig settingsViewConfig = new SettingsViewConfig ();
            settingsViewConfig.settingsDataSource = this;
            settingsViewConfig.settingsDelegate = this;
            settingsView.Configure (settingsViewConfig);
        }

        /// <summary>
        /// QueueChangeEvents runs first, while the buffered values are still the user's final
        /// choices. The help controller reference is then dropped, so the next Help press builds a
        /// new one.
        /// </summary>
        public void OnViewDismiss (GameObject view)
        {
            QueueChangeEvents ();
            FacebookManager.OnLoginSuccess -= OnFBLoggedIn;
            FacebookManager.OnLoginFailure -= OnFBLoginFailed;
            FacebookManager.OnLogoutSuccess -= OnFBLoggedOut;
            FacebookManager.OnLogoutFailure -= OnFBLogoutFailed;
            _helpViewController = null;
            Singleton<Belsavel.UI.ViewPresentationManager>.Instance.Remove(ShowView);
            ReusableDialog component = view.GetComponent<ReusableDialog> ();
            component.UnsubscribeToViewEvents (this);
        }

        public void OnMusicPressed (bool isMusicToggledOn)
        {
            GameContextModel<IUserInfoMessage, Core.UserInfo>.Instance.MusicSoundEnabled = isMusicToggledOn;
            Singleton<Audio.AudioController>.Instance.UpdateMusicVolumeWithUserSettings ();
        }

        public void OnSFXPressed (bool isSfxToggledOn)
        {
            GameContextModel<IUserInfoMessage, Core.UserInfo>.Instance.EffectsSoundEnabled = isSfxToggledOn;
            Singleton<Audio.AudioController>.Instance.UpdateSFXVolumeWithUserSettings ();
        }

        /// <summary>
        /// Only the buffered value changes; the user model is updated on dismiss. Turned on, the
        /// device's push token is sent again (the push status's Settings channel).
        /// </summary>
        public void OnNotificationPressed (bool isAllLocalNotificationToggledOn)
        {
            // The token is sent only on a false-to-true change of the buffer. For example, with
            // the buffer false, toggling on sends it and sets the buffer to true, and a second
            // "on" is skipped.
            if (isAllLocalNotificationToggledOn && !_notificationEnabled)
            {
                Singleton<PushNotificationManager>.Instance.SetDeviceToken ();
            }
            _notificationEnabled = isAllLocalNotificationToggledOn;
        }

        public void OnShowFlashingTilesPressed (bool isShowFlashingTilesToggleOn)
        {
            _showFlashingTiles = isShowFlashingTilesToggleOn;
        }

        /// <summary>
        /// The toggle maps only to the constants' max or min. A stored value that is neither reads
        /// as off in IsMaxCardsPerPageOn and becomes the min if the toggle is switched off.
        /// </summary>
        public void OnMaxCardsPerPagePressed (bool isMaxCardsPerPageToggledOn)
        {
            if (isMaxCardsPerPageToggledOn)
            {
                _cardsShownPerPage = GameContextModel<AppConstantsMessage, AppConstants>.Instance.CardsShownPerPageMax;
            }
            else
            {
                _cardsShownPerPage = GameContextModel<AppConstantsMessage, AppConstants>.Instance.CardsShownPerPageMin;
            }
        }

        public void OnFBConnectPressed ()
        {
            FacebookManager.Instance.Login ();
        }

        public void OnFBLogoutPressed ()
        {
            FacebookManager.Instance.Logout (false);
        }

        public void OnOpenHelpPressed ()
        {
            // Created lazily and reused for as long as this settings dialog stays open;
            // CloseDialog also closes it.
            if (_helpViewController == null)
            {
                _helpViewController = new HelpViewController ();
            }
            HelpViewController.Present (_helpViewController, ViewPresentation.Immediate);
        }

        public void OnClosePressed ()
        {
            CloseDialog ();
        }

        public string UserId 
        {
            get 
            {
                return GameContextModel<IUserInfoMessage, Core.UserInfo>.Instance.MobId;
            }
        }

        public bool IsMusicOn 
        {
            get 
            {
                return GameContextModel<IUserInfoMessage, Core.UserInfo>.Instance.MusicSoundEnabled;
            }
        }

        public bool IsSFXOn 
        {
            get 
            {
                return GameContextModel<IUserInfoMessage, Core.UserInfo>.Instance.EffectsSoundEnabled;
            }
        }

        /// <summary>
        /// Returns the buffered value rather than the model's, so the view reflects choices that
        /// are not committed until dismiss.
        /// </summary>
        public bool IsAllLocalNotificationOn 
        {
            get 
            {
                return _notificationEnabled;
            }
        }

        /// <summary>
        /// True only on an exact match with the max. For example, with max 20 a buffer of 20
        /// returns true, and a buffer of 12 returns false.
        /// </summary>
        public bool IsMaxCardsPerPageOn 
        {
            get 
            {
                if (_cardsShownPerPage == GameContextModel<AppConstantsMessage, AppConstants>.Instance.CardsShownPerPageMax)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsMaxCardsPerPageToggleInteractable 
        {
            get 
            {
                return ShouldDisableCardRelatedToggles == false;
            }
        }

        public bool ShouldShowCardsPerPageSetting 
        {
            get 
            {
                return GameContextModel<AppConstantsMessage, AppConstants>.Instance.ShouldShowCardsPerPageSetting;
            }
        }

        public bool ShouldShowFlashingTilesSettings 
        {
            get 
            {
                return GameContextModel<AppConstantsMessage, AppConstants>.Instance.ShouldShowFlashingTilesToggle;
            }
        }

        public bool IsShowFlashingTilesOn 
        {
            get 
            {
                return _showFlashingTiles;
            }
        }

        public bool IsShowFlashingTilesInteractable
        {
            get 
            {
                return ShouldDisableCardRelatedToggles == false;
            }
        }

        /// <summary>
        /// When Facebook is supported, exactly one of login and logout is enabled, depending on
        /// IsConnected. When it is not supported, both are false.
        /// </summary>
        public bool IsFacebookLoginEnabled 
        {
            get 
            {
                return GameContextModel<AppConstantsMessage, AppConstants>.Instance.IsFacebookSupported && FacebookManager.Instance.IsConnected() == false;
            }
        }

        public bool IsFacebookLogoutEnabled 
        {
            get 
            {
                return GameContextModel<AppConstantsMessage, AppConstants>.Instance.IsFacebookSupported && FacebookManager.Instance.IsConnected();
            }
        }

        public string FacebookUserName 
        {
            get 
            {
                return FacebookManager.Instance.GetMyProfile().Fullname;
            }
        }

        public string FacebookUserId
        {
            get 
            {
                return FacebookManager.Instance.GetMyUserId();
            }
        }

        public string MaxCardsLabelText 
        {
            get 
            {
                return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey (GameContextModel<AppConstantsMessage, AppConstants>.Instance.CardsShownPerPageLabelTextKey);
            }
        }

        /// <summary>
        /// All four Facebook handlers ignore their arguments and only reconfigure the view, so the
        /// login-dependent getters are read again.
        /// </summary>
        private void OnFBLoggedIn ()
        {
            Refresh ();
        }

        private void OnFBLoginFailed (string messageAppStringKey, bool userCancelled)
        {
            Refresh ();
        }

        private void OnFBLoggedOut ()
        {
            Refresh ();
        }

        private void OnFBLogoutFailed (string messageAppStringKey)
        {
            Refresh ();
        }

        /// <summary>
        /// Cancels any pending load, hides the dialog if its view was obtained, and closes an open
        /// help dialog. The unsubscribing and commit happen later, in OnViewDismiss.
        /// </summary>
        public void CloseDialog ()
        {
            _viewLoadRequest.Cancel ();
            if (_settingsView != null)
            {
                _settingsView.GetComponent<ReusableDialog> ().Hide ();
            }
            if (_helpViewController != null)
            {
                _helpViewController.CloseDialog ();
            }
        }

        /// <summary>
        /// Each buffered value is compared with the model and written back only when it differs.
        /// For example, with the setting shown, a model value of 10 and a buffer of 20, the model
        /// becomes 20 and an event carrying 20 is queued. Notifications are written without any
        /// event.
        /// </summary>
        private void QueueChangeEvents ()
        {
            bool cardsPerPageChanged = ShouldShowCardsPerPageSetting && _cardsShownPerPage != GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage;
            if (cardsPerPageChanged)
            {
                GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage = _cardsShownPerPage;
                CardsShownPerPageChangeEventMessage cardsPerPageEvent = new CardsShownPerPageChangeEventMessage (GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage);
                Singleton<ChangeEventController>.Instance.AddChangeEvent (cardsPerPageEvent);
            }
            bool flashingTilesChanged = ShouldShowFlashingTilesSettings && _showFlashingTiles != GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.ShowFlashingTiles;
            if (flashingTilesChanged)
            {
                GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.ShowFlashingTiles = _showFlashingTiles;
                ShowFlashingTilesChangeEventMessage flashingTilesEvent = new ShowFlashingTilesChangeEventMessage (GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.ShowFlashingTiles);
                Singleton<ChangeEventController>.Instance.AddChangeEvent (flashingTilesEvent);
            }
            bool notificationsChanged = _notificationEnabled != GameContextModel<Core.GameContext.IUserInfoMessage, Core.UserInfo>.Instance.AllLocalNotificationEnabled;
            if (notificationsChanged)
            {
                GameContextModel<Core.GameContext.IUserInfoMessage, Core.UserInfo>.Instance.AllLocalNotificationEnabled = _notificationEnabled;
            }
        }

        private bool _notificationEnabled;

        private bool _showFlashingTiles;

        private int _cardsShownPerPage;

        private SettingsView _settingsView;

        private HelpViewController _helpViewController;

        /// <summary>
        /// Initialized here so that CloseDialog can call Cancel even before ShowView has run;
        /// ShowView then replaces it with the request it gets back.
        /// </summary>
        private ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();
    }
}
