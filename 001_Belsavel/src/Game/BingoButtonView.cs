/*
 * Renders the bingo button from an injected data source and passes user actions to an injected
 * delegate. Configure must run before the other methods, because it stores both objects that they
 * use. It turns each state object on or off from its matching flag, loads the optional background
 * frame sprite by name, then refreshes the progress bar and hands the transform to the delegate.
 * The state objects are set independently of one another, so more than one can be active at the
 * same time.
 */
using System;

using Belsavel.Core;
using Belsavel.UI;

using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	public struct BingoButtonViewConfig
	{
		public IBingoButtonViewDelegate Delegate { get; set; }
		public IBingoButtonViewDataSource DataSource { get; set; }
	}

	public class BingoButtonView : MonoBehaviour, IConfigurable<BingoButtonViewConfig>
	{
		[SerializeField]
		private GameObject _autoState;
		[SerializeField]
		private GameObject _normalState;
		[SerializeField]
		private GameObject _progressBasedState;
		[SerializeField]
		private Slider _progressSlider;
		[SerializeField]
		private FontController _progressHeaderText;
		[SerializeField]
		private FontController _progressBarText;
		[SerializeField]
		private GameObject _lockedState;
		[SerializeField]
		private GameObject _bingoedState;
		[SerializeField]
		private GameObject _bingoHints;

		[OptionalAttribute, SerializeField, Header("Optional")]
		private Image _backgroundFrame;

		private IBingoButtonViewDelegate _delegate;
		private IBingoButtonViewDataSource _dataSource;

		public void Configure(BingoButtonViewConfig config)
		{
			_delegate = config.Delegate;
			_dataSource = config.DataSource;

			_autoState.SetActive (_dataSource.IsAutoOn);
			_normalState.SetActive (_dataSource.IsNormal);
			_progressBasedState.SetActive (_dataSource.IsProgessBar);
			_lockedState.SetActive (_dataSource.IsLocked);
			_bingoedState.SetActive (_dataSource.IsBingoed);
			_bingoHints.SetActive (_dataSource.IsHinted);

			if (_backgroundFrame != null) {
				_backgroundFrame.gameObject.SetActive (_dataSource.HasBackgroundFrame);
				if(_dataSource.HasBackgroundFrame) {
					_backgroundFrame.AsyncLoadSprite (_dataSource.BackgroundFrameName);
				}
			}

			RefreshProgressBar ();
			RefreshTransform ();
		}

		public void RefreshTransform()
		{
			_delegate.DirtyTransform (transform);
		}

		public void RefreshProgressBar()
		{
			// Hides the progress state here as well, so calls made after Configure also respect
			// the flag; otherwise the slider ratio and both texts are read fresh from the data
			// source.
			if (!_dataSource.IsProgessBar) {
				_progressBasedState.SetActive (false);
				return;
			}

			_progressSlider.value = _dataSource.ProgressBarRatio;
			_progressHeaderText.text = _dataSource.ProgressHeaderText;
			_progressBarText.text = _dataSource.ProgressBarText;
		}

		public void HandleButtonClicked()
		{
			// The view keeps no click state and passes every click straight to the delegate.
			_delegate.HandleBingoClicked ();
		}
	}
}
