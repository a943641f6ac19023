/*
 * Configure stores the delegate and data source, passes the two child views outward, and then runs
 * Refresh. Until Configure has run, both refresh methods return at once, while the button handlers
 * need the delegate and would not work. Refresh reads every value from the data source each time
 * and caches nothing, so callers run it again after the data changes. RefreshInstantBoost can also
 * run alone when only the boost visibility or price changes. Phase changes only fire animator
 * triggers, so the transitions themselves live in the prefab's animator.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// The in-game HUD on the "GameHUDRootView" prefab: room name and character, the info,
	/// tournament-arrow, energy-betting and instant-boost parts the data source asks for, and one
	/// animator trigger per game phase. Its buttons report to the delegate. On Configure it hands
	/// its ball train and scratcher HUD views to the delegate, before anything presents them.
	/// </summary>
	public class GameHUDView : MonoBehaviour, IConfigurable<GameHUDViewConfig>
	{
		/// <summary>
		/// These names must match trigger parameters on the prefab's animator, or the phase change
		/// has no visible effect.
		/// </summary>
		public const string kTournamentPregameTrigger = "TournamentPregame";
		public const string kTutorialTrigger = "Tutorial";
		public const string kCardSelectionTrigger = "CardSelection";
		public const string kCountDownTrigger = "CountDown";
		public const string kInBingoGameTrigger = "InBingoGame";
		public const string kPostBingoGameTrigger = "PostBingoGame";

		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private FontController _roomNameLabel;
		[SerializeField]
		private Image _characterImage;
		[SerializeField]
		private GameObject _cardSelectionAvatarView;
		[SerializeField]
		private GameObject _infoButton;
		[SerializeField]
		private GameObject _tournamentArrow;
		[SerializeField]
		private GameObject _energyBettingView;
		[SerializeField]
		private GameObject _instantBoostView;
		[SerializeField]
		private FontController _instantBoostPriceLabel;
		[SerializeField]
		private BallTrainView _ballTrainView;
		[SerializeField]
		private ScratcherHUDView _scratcherHUDView;

		/// <summary>
		/// Set only by Configure. The button handlers call _delegate without a null check, so they
		/// rely on Configure having run first.
		/// </summary>
		private IGameHUDViewDelegate _delegate;
		private IGameHUDViewDatasource _dataSource;

		public void Configure(GameHUDViewConfig config)
		{
			_delegate = config.gameHUDViewDelegate;
			_dataSource = config.gameHUDViewDatasource;
			// The delegate and data source are stored first because Refresh reads _dataSource. The
			// delegate must be non-null here, since it is called directly.
			_delegate.PresentBallTrainView(_ballTrainView);
			_delegate.PresentScratcherHUDView(_scratcherHUDView);
			Refresh();
		}

		public void Refresh()
		{
			if (_dataSource == null)
			{
				return;
			}
			if (_roomNameLabel != null)
			{
				_roomNameLabel.text = _dataSource.GameRoomName;
			}
			// A null or empty image name leaves whatever sprite the Image already shows instead of
			// clearing it.
			if (_characterImage != null && !string.IsNullOrEmpty(_dataSource.CharacterImageName))
			{
				_characterImage.AsyncLoadSprite(_dataSource.CharacterImageName);
			}
			// Each part is shown or hidden from its data-source flag, and a part missing from the
			// prefab is skipped.
			SetActive(_cardSelectionAvatarView, _dataSource.ShouldShowCardSelectionAvatarView);
			SetActive(_infoButton, _dataSource.ShouldShowInfoButton);
			SetActive(_tournamentArrow, _dataSource.ShouldShowTournamentArrow);
			SetActive(_energyBettingView, _dataSource.ShouldShowEnergyBetting);
			// The boost part goes through its own public method, so a price-only update can run
			// without redoing the room name, the image and the other parts.
			RefreshInstantBoost();
		}

		public void RefreshInstantBoost()
		{
			if (_dataSource == null)
			{
				return;
			}
			SetActive(_instantBoostView, _dataSource.ShouldShowInstantBoost);
			if (_instantBoostPriceLabel != null)
			{
				// Plain ToString with no formatting, so a price of 1500 shows as "1500" with no
				// grouping.
				_instantBoostPriceLabel.text = _dataSource.InstantBoostPrice.ToString();
			}
		}

		#region Phases

		public void GoToTournamentPregame()
		{
			SetTrigger(kTournamentPregameTrigger);
		}

		public void GoToTutorial()
		{
			SetTrigger(kTutorialTrigger);
		}

		public void GoToCardSelection()
		{
			SetTrigger(kCardSelectionTrigger);
		}

		public void GoToCountDown()
		{
			SetTrigger(kCountDownTrigger);
		}

		public void GoToInBingoGame()
		{
			SetTrigger(kInBingoGameTrigger);
		}

		public void GoToPostBingoGame()
		{
			SetTrigger(kPostBingoGameTrigger);
		}

		#endregion

		#region Buttons (wired in the prefab)

		/// <summary>
		/// These handlers keep no state and only forward the press to the delegate.
		/// </summary>
		public void OnHomeButtonPressed()
		{
			_delegate.OnHomeButtonPressed();
		}

		public void OnSettingsButtonPressed()
		{
			_delegate.OpenSettingsDialog();
		}

		public void OnInfoButtonPressed()
		{
			_delegate.OnInfoButtonPressed();
		}

		public void OnWinPatternButtonPressed()
		{
			_delegate.OpenWinPattern();
		}

		public void OnBallCalledTableToggleButtonClicked()
		{
			_delegate.OnBallCalledTableToggleButtonClicked();
		}

		#endregion

		/// <summary>
		/// With no animator assigned, every GoTo method does nothing instead of throwing.
		/// </summary>
		private void SetTrigger(string trigger)
		{
			if (_animator != null)
			{
				_animator.SetTrigger(trigger);
			}
		}

		/// <summary>
		/// Static null-guarded toggle shared by Refresh and RefreshInstantBoost, so unset prefab
		/// references are simply skipped.
		/// </summary>
		private static void SetActive(GameObject target, bool active)
		{
			if (target != null)
			{
				target.SetActive(active);
			}
		}
	}
}
