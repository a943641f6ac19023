/*
 * Backs the invite-friends row of the tournament leaderboard in a scrollable collection, acting as
 * both delegate and data source for a SocialRowFriendView. Present loads the pooled prefab under
 * ParentContainer, and the load callback configures the view. Refresh reconfigures the view only
 * once it exists, and Dismiss cancels the load and returns the view to the pool. Tapping invite
 * opens a Facebook app invite, and a successful invite presents a confirmation message dialog.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game.Social;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
  public class TournamentLeaderboardSocialItemViewController : ISocialRowViewFriendDelegate, ISocialRowViewFriendNotPlayingGameDataSource, IScrollableViewControllerCollectionElement
  {
    /// <summary>
    /// Passed to the pool on Dismiss, as the pool limit for this row prefab.
    /// </summary>
    private const int kObjectPoolLimit = 5;
    private const string kPrefabName = "LeaderboardInviteFriendsRow";
      
    /// <summary>
    /// Public so the collection can size the row without creating the controller's view.
    /// </summary>
    public static LayoutElementConfig kViewLayoutConfig = new LayoutElementConfig(){minWidth=870, minHeight=90};
    
    private ITournamentLeaderboardSocialItemViewControllerDataSource _dataSource;
    private SocialRowFriendView _view;
    private IPrefabLoadRequest _loadRequest;

    public TournamentLeaderboardSocialItemViewController (ITournamentLeaderboardSocialItemViewControllerDataSource dataSource) 
    {
      _dataSource = dataSource;
    }

    // IViewControllerCollectionElement

    void IViewControllerCollectionElement.Present()
    {
      ShowView();
    }
      
    void IViewControllerCollectionElement.Refresh()
    {
      ConfigureView();
    }
      
    void IViewControllerCollectionElement.Dismiss()
    {
      if (_loadRequest != null) 
      {
        _loadRequest.Cancel();
      }

      if (_view != null) 
      {  
        PrefabLoader.DestroyObject(_view.gameObject, kPrefabName, kObjectPoolLimit);
        _view = null;
      }
    }

    // ISocialRowViewFriendDelegate

    void ISocialRowViewFriendDelegate.InviteTapped() 
    {
      // Both the app link and the preview image come from the shared constants. The fourth
      // callback slot is left null.
      FacebookHelper.Instance.AppInvite(GameContextModel<ISharedConstants, SharedConstants>.Instance.FbAppInviteAppLinkUrl, 
                                        GameContextModel<ISharedConstants, SharedConstants>.Instance.FbAppInvitePreviewImageUrl, 
                                        AppInviteSuccess,
                                        AppInviteFailed,
                                        null,
                                        AppInviteCanceled);
    }
    
    void ISocialRowViewFriendDelegate.ProfileViewTapped() 
    {
      // Profile and gift taps only log the method call.
      S8Debug.LogMethod();
    }
      
    void ISocialRowViewFriendDelegate.GiftTapped() 
    {
      S8Debug.LogMethod();
    }

    // ISocialRowViewFriendNotPlayingGameDataSource

    string ISocialRowViewFriendNotPlayingGameDataSource.Name 
    {
      get 
      {
        S8Debug.LogMethod();
        // The row shows no name, so an empty string is returned.
        return string.Empty;
      }
    }

    string[] ISocialRowViewFriendNotPlayingGameDataSource.ProfileImageURLS 
    {
      get 
      {
        // The friends' images come from the data source for this row's Index.
        return _dataSource.GetInvitableFriends(Index);
      }
    }

    // Properties

    public int Index { get; set; }
    public Transform ParentContainer { get; set; }

    // Primitives

    private void ShowView()
    {
      _loadRequest = PrefabLoader.InstantiateOnObject(ParentContainer.gameObject, kPrefabName, view => {
        _view = view.GetComponent<SocialRowFriendView>();
        ConfigureView();
      });
    }
      
    private void ConfigureView() 
    {
      // A Refresh that arrives before the prefab has loaded does nothing. The load callback
      // configures the view instead.
      if (_view == null) 
      {
        return;
      }
      _view.Configure(new SocialRowViewFriendConfig() {
        viewFriendNotPlayingGameDataSource = this,
        viewDelegate = this,
      });
    }

    private void AppInviteSuccess() 
    {
      string okText = AppSharedStrings.GeneralTextContinue;
      // The confirmation uses the "MessageDialog" prefab with only a continue button and is marked
      // persistent.
      var messageController = new MessageViewController(AppSharedStrings.InvitationConfirmationHeader,
                                                         AppSharedStrings.InvitatoinConfirmationMessage,
                                                         "MessageDialog",
                                                         okText, 
                                                         null,
                                                         null,
                                                         null,
                                                         false,
                                                         isPersistent: true);
      MessageViewController.Present(messageController, ViewPresentation.Immediate);
    }

    /// <summary>
    /// Invite failure and cancellation are both silently ignored.
    /// </summary>
    private void AppInviteFailed(string message) 
    {
    }

    private void AppInviteCanceled() 
    {
    }
  }
}
