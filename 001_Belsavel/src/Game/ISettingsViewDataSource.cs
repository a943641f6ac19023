/*
 * Gives the settings view its current toggle states and visibility flags for music, sound effects,
 * notifications, cards per page, flashing tiles, and account login and logout. It also holds the
 * account name, the ids and the max cards label.
 */
namespace Belsavel.Game {
    public interface ISettingsViewDataSource {
        bool IsMusicOn { get; }
        bool IsSFXOn { get; }
        bool IsAllLocalNotificationOn { get; }
		bool ShouldShowCardsPerPageSetting { get; }
		bool IsMaxCardsPerPageOn { get; }
        bool IsMaxCardsPerPageToggleInteractable { get; }
        bool ShouldShowFlashingTilesSettings { get; }
        bool IsShowFlashingTilesOn { get; }
        bool IsShowFlashingTilesInteractable { get; }
        bool IsFacebookLoginEnabled { get; }
        bool IsFacebookLogoutEnabled { get;  }
        string FacebookUserName { get; }
        string FacebookUserId { get; }
		string UserId { get; }
        string MaxCardsLabelText { get;  }
    }
}
