using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.WorldMap
{
	/// <summary>
	/// The world map prefab: one button per world (worlds are the WorldType values), each with a
	/// lock, an unlock message, a NEW tag and a badge, as the data source says. A tournament
	/// world also shows its timer, in the view manager named for it. The world buttons are wired in
	/// the prefab to OnWorldButtonPressed with their world id.
	/// </summary>
	public class WorldMapView : MonoBehaviour, IConfigurable<WorldMapViewConfig>
	{
		[System.Serializable]
		public class WorldButton
		{
			public WorldType world;
			public GameObject lockView;
			public FontController unlockMessageLabel;
			public GameObject newRoomTag;
			public GameObject badge;
			public FontController badgeLabel;
			public string timerViewManagerName;
		}

		[SerializeField]
		private WorldButton[] _worldButtons = new WorldButton[0];

		private IWorldMapViewDelegate _delegate;
		private IWorldMapViewDatasource _dataSource;

		public void Configure(WorldMapViewConfig config)
		{
			_delegate = config.worldMapViewDelegate;
			_dataSource = config.worldMapViewDatasource;
			Refresh();
		}

		public void Refresh()
		{
			if (_dataSource == null)
			{
				return;
			}
			foreach (WorldButton button in _worldButtons)
			{
				int worldId = (int)button.world;
				bool unlocked = _dataSource.IsUnLocked(worldId);
				SetActive(button.lockView, !unlocked);
				if (button.unlockMessageLabel != null)
				{
					button.unlockMessageLabel.text = unlocked ? string.Empty : _dataSource.GetUnlockMessageLabel(worldId);
				}
				SetActive(button.newRoomTag, _dataSource.HasNewRoom(worldId));
				bool showBadge = _dataSource.ShouldShowBadge(worldId);
				SetActive(button.badge, showBadge);
				if (showBadge && button.badgeLabel != null)
				{
					button.badgeLabel.text = _dataSource.GetBadgeCount(worldId);
				}
				if (_dataSource.IsTournament(worldId) && !string.IsNullOrEmpty(button.timerViewManagerName))
				{
					_delegate.PresentTournamentTimer(button.timerViewManagerName);
				}
			}
		}

		public void OnWorldButtonPressed(int worldId)
		{
			_delegate.OnWorldButtonPressed(worldId);
		}

		private static void SetActive(GameObject target, bool active)
		{
			if (target != null)
			{
				target.SetActive(active);
			}
		}
	}
}
