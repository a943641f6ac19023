/*
 * Profile view callbacks: close, opening each store dialog, the login button, and the edit
 * profile, achievements and collections buttons.
 */
namespace Belsavel.Game {
    public interface IProfileViewDelegate {
        void HandleCloseButtonTapped();
        void OpenPowerUpStoreDialog();
		void OpenKeysStoreDialog();
		void OpenCoinsStoreDialog();
		void OpenGemsStoreDialog();
		void OpenTicketsStoreDialog();
		void OnFacebookButtonTapped();
        void OnEditProfileButtonTapped();
        void OnAchievementsButtonTapped();
        void OnCollectionsButtonTapped();
    }
}
