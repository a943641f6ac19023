/*
 * Shows a dialog listing a tournament's grand prize rewards. The constructor converts the reward
 * list once into item data sources with upscaled tournament icons. Present queues ShowView with
 * the presentation manager. When the dialog is dismissed, the prize is marked as seen, the queued
 * entry is removed and the view subscription is dropped.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Tournament;
using Belsavel.Rewards;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
  public class TournamentGrandPrizeInfoViewController : IViewEventSubscriber, IViewDismissSubscriber
  {
    private IList<RewardItemViewDataSource> _itemListConfiguration;
    private TournamentId _tournamentId;

    public TournamentGrandPrizeInfoViewController(List<IReward> rewardList, TournamentId tournamentId)
    {
      _itemListConfiguration = rewardList.CreateItemViewDataSourceList();
      _itemListConfiguration.SwapToUpscaledTournamentIcons();
      _tournamentId = tournamentId;
    }

    public static void Present(TournamentGrandPrizeInfoViewController controller, ViewPresentation type)
    {
      ViewPresentationManager.Instance.Push(controller.ShowView, type);
    }

    private void ShowView()
    {
      // A new dialog is created on each presentation. The rewards list is configured from the data
      // prepared in the constructor.
      ViewManagerRegistry.MainViewManager.Create<Dialog>("TournamentGrandPrizeDialog", dialog =>
      {
          var rewardItemViewList = dialog.GetComponent<RewardItemViewList>();
          rewardItemViewList.Configure(_itemListConfiguration);
          dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
          dialog.SubscribeToViewEvents(this);
          dialog.Show();
      });
    }

    public void OnViewDismiss(GameObject view)
    {
      // Any dismissal, including the Android back behaviour, counts as having seen the prize.
      TournamentManagerFactory.GetManager().MarkTournamentGrandPrizeAsSeen(_tournamentId);
      // A delegate built from the same instance method on the same object compares equal, so this
      // removes the entry that Present pushed.
      ViewPresentationManager.Instance.Remove(ShowView);
      view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
    }
  }
}
