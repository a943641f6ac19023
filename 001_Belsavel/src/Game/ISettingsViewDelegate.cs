/*
 * Settings callbacks: each toggle handler receives the toggled on or off state, and the button
 * handlers cover account connect and logout, help and close.
 */
namespace Belsavel.Game {
    public interface ISettingsViewDelegate {
        void OnMusicPressed(bool isMusicToggledOn);
        void OnSFXPressed(bool isSfxToggledOn);
        void OnNotificationPressed(bool isAllLocalNotificationToggledOn);
        void OnFBConnectPressed();
        void OnFBLogoutPressed();
        void OnOpenHelpPressed();
        void OnClosePressed();
		void OnMaxCardsPerPagePressed(bool isMaxCardsPerPageToggledOn);
        void OnShowFlashingTilesPressed(bool isShowFlashingTilesToggleOn);
    }
}
