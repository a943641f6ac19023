/*
 * Binds the settings dialog's toggles and labels to a data source and forwards each user action to
 * a delegate. Configure must run first. It stores both interfaces from the config and sets the
 * toggle states. It shows or hides the optional cards-per-page and flashing-tiles rows. It fills
 * in the support ID and Facebook account details and starts the profile image download. Each press
 * handler reads the relevant toggle's current isOn and passes it to the delegate.
 */
using System;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Social;
using Belsavel.Core.AppConstants;
using UnityEngine.EventSystems;

namespace Belsavel.Game
{	
  /// <summary>
  /// A plain holder that Configure unpacks; a null data source would fail at the first toggle
  /// setup.
  /// </summary>
  public class SettingsViewConfig
  {
    public ISettingsViewDataSource settingsDataSource;
    public ISettingsViewDelegate settingsDelegate;
  }

	public class SettingsView : MonoBehaviour, IConfigurable<SettingsViewConfig>
	{

    [SerializeField]
    private Toggle _musicToggle;
    [SerializeField]
    private Toggle _sfxToggle;
    [SerializeField]
    private Toggle _allLocalNotificationToggle;
    [SerializeField]
    private FontController _idLabel;
    [SerializeField]
    private Toggle _maxCardsPerPageToggle;
    [SerializeField]
    private GameObject _maxCardsPerPageToggleContainer;
    [SerializeField]
    private FontController _maxCardsToggleText;
    [SerializeField]
    private Toggle _showFlashingTilesToggle;
    [SerializeField]
    private GameObject _showFlashingTilesToggleContainer;
    [SerializeField]
    private GameObject _facebookLoginContainer;
    [SerializeField]
    private GameObject _facebookLogoutContainer;
    [SerializeField]
    private FontController _facebookUserNameLabel;

    [SerializeField]
    private Image _facebookProfileImage;
    
    ISettingsViewDataSource      _settingsDataSource;
    ISettingsViewDelegate        _settingsDelegate;

    public void Configure(SettingsViewConfig config)
    {
      _settingsDataSource = config.settingsDataSource;
      _settingsDelegate   = config.settingsDelegate;

      // Initial toggle states come straight from the data source, and the press handlers below
      // later read these same toggles back.
      _musicToggle.SetIsOn(_settingsDataSource.IsMusicOn);
      _sfxToggle.SetIsOn(_settingsDataSource.IsSFXOn);
      _allLocalNotificationToggle.SetIsOn(_settingsDataSource.IsAllLocalNotificationOn);

      // The row's visibility and its inner setup share one flag, so when the row is hidden, its
      // toggle state, interactivity and label are left as they were.
      _maxCardsPerPageToggleContainer.SetActive( _settingsDataSource.ShouldShowCardsPerPageSetting );
      if ( _settingsDataSource.ShouldShowCardsPerPageSetting )
      {
        _maxCardsPerPageToggle.SetIsOn( _settingsDataSource.IsMaxCardsPerPageOn );
        _maxCardsPerPageToggle.interactable = _settingsDataSource.IsMaxCardsPerPageToggleInteractable;
        _maxCardsToggleText.text = _settingsDataSource.MaxCardsLabelText;
      }

      // Same pattern as the cards row: a hidden flashing-tiles row keeps its previous toggle state
      // and interactivity.
      _showFlashingTilesToggleContainer.SetActive(_settingsDataSource.ShouldShowFlashingTilesSettings);
      if ( _settingsDataSource.ShouldShowFlashingTilesSettings )
      {
        _showFlashingTilesToggle.SetIsOn(_settingsDataSource.IsShowFlashingTilesOn);
        _showFlashingTilesToggle.interactable = _settingsDataSource.IsShowFlashingTilesInteractable;
      }

      // Fixed format, so an id of 1234 shows as "Support ID: 1234".
      _idLabel.text = String.Format("Support ID: {0}", _settingsDataSource.UserId);

      // Login and logout containers use separate flags, so the data source decides whether one,
      // both or neither is visible.
      _facebookLoginContainer.SetActive(_settingsDataSource.IsFacebookLoginEnabled);
      _facebookLogoutContainer.SetActive(_settingsDataSource.IsFacebookLogoutEnabled);
      _facebookUserNameLabel.text = _settingsDataSource.FacebookUserName;
      // The profile picture download runs as a coroutine through CoroutineHelper, so Configure
      // returns before the image arrives; the "normal" size argument is passed through as given.
      CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(_settingsDataSource.FacebookUserId, "normal", _facebookProfileImage));
    }

    public void OnClosePressed()
    {
        _settingsDelegate.OnClosePressed();
    }
    
    public void OnMusicPressed()
    {
        _settingsDelegate.OnMusicPressed(_musicToggle.isOn);
    }
    
    public void OnSFXPressed()
    {
        _settingsDelegate.OnSFXPressed(_sfxToggle.isOn);
    }
    
    public void OnNotificationPressed()
    {
        _settingsDelegate.OnNotificationPressed(_allLocalNotificationToggle.isOn);
    }

    public void OnFBConnectPressed()
    {
      _settingsDelegate.OnFBConnectPressed();
    }
    
    public void OnFBLogoutPressed()
    {
      _settingsDelegate.OnFBLogoutPressed();
    }

    public void OnOpenHelpPressed()
    {
      _settingsDelegate.OnOpenHelpPressed();
    }

    public void OnMaxCardsPerPagePressed()
    {
      // Passes the toggle's isOn at the time of the press; the other toggle handlers follow the
      // same pattern.
      _settingsDelegate.OnMaxCardsPerPagePressed( _maxCardsPerPageToggle.isOn );
    }

    public void OnShowFlashingTilesPressed()
    {
      _settingsDelegate.OnShowFlashingTilesPressed(_showFlashingTilesToggle.isOn);
    }
	}
}
