/*
 * Displays the task page of the mystery puzzle dialog, reading its values from a data source and
 * handing tab and puzzle work to a delegate. Configure stores both and refreshes at once, so
 * Refresh and RefreshPuzzle need Configure to have run first. When the show animation ends,
 * RefreshPuzzle either plays the puzzle with inputs disabled or asks the delegate to handle a
 * finished task. When the puzzle animation completes, Refresh runs again and switches the inputs
 * back on. Tab presses reach the delegate only when that tab reports it was touched.
 */
using System;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.BingoEvents
{
	public class MysteryPuzzleTaskView : MonoBehaviour, IConfigurable<MysteryPuzzleTaskViewConfig>, IViewEventSubscriber, IViewShowEndSubscriber
	{
		[SerializeField]private MysteryPuzzleCollectionController _puzzleController;
		[SerializeField]private FontController _clueLabel;
		[SerializeField]private CountdownLabel _countdownLabel;
		[SerializeField]private RawImage _completePuzzleImage;
		[SerializeField]private GameObject _incompletePuzzleContainer;
		[SerializeField]private MysteryPuzzleTab[] _taskTabs;
		[SerializeField]private CanvasGroup[] _interactableCanvas;

		// Private variables

		private IMysteryPuzzleTaskViewDataSource _dataSource;
		private IMysteryPuzzleTaskViewDelegate _delegate;

		// MonoBehaviour methods

		private void Awake ()
		{
			// Requires a ViewShowHideHelper on the same object; subscribing here is what makes
			// OnViewShowEnd fire, and OnDestroy undoes it.
			this.GetComponent<ViewShowHideHelper> ().Subscribe (this);
		}

		private void OnDestroy ()
		{
			this.GetComponent<ViewShowHideHelper> ().Unsubscribe (this);
		}

		// Configuration

		public void Configure (MysteryPuzzleTaskViewConfig config)
		{
			this._dataSource = config.viewDataSource;
			this._delegate = config.viewDelegate;
			this.Refresh ();
		}

		// IViewShowEndSubscriber implementation

		public void OnViewShowEnd (UnityEngine.GameObject view)
		{
			this.RefreshPuzzle ();
		}


		// UI Refreshments

		public void Refresh ()
		{
			this._countdownLabel.SetupCountdown (this._dataSource.TimeLeft, TimeUtils.FormatDayOrHMSString);
			this._clueLabel.text = this._dataSource.ClueLabel;

			// The puzzle container and the complete image are mutually exclusive, and the texture
			// is loaded only when the puzzle is hidden.
			this._incompletePuzzleContainer.SetActive (this._dataSource.ShouldShowPuzzle);
			this._completePuzzleImage.gameObject.SetActive (!this._dataSource.ShouldShowPuzzle);
			if (!this._dataSource.ShouldShowPuzzle) {
				this._completePuzzleImage.gameObject.LoadTextureOnObject (this._dataSource.CompletePuzzleImage, HandleLoadTexture);
			}

			// The delegate configures the tabs because only it knows each task's progress and
			// which tab is selected.
			this._delegate.RefreshTabs (this._taskTabs);

			this.EnableInteractableCanvas (true);
		}

		public void RefreshPuzzle ()
		{
			if (this._dataSource.ShouldShowPuzzle) {
				// Inputs stay off while the puzzle plays; the completion callback calls Refresh,
				// and Refresh ends by enabling them again.
				this.EnableInteractableCanvas (false);
				this._delegate.RefreshPuzzle (this._puzzleController, HandlePuzzleShowEndComplete);
			} else {
				this._delegate.HandleTaskCompletedIfNecessary ();
			}
		}

		private void HandleLoadTexture (UnityEngine.Texture loadedTexture)
		{
			this._completePuzzleImage.texture = loadedTexture;
		}

		private void HandlePuzzleShowEndComplete ()
		{
			Refresh ();
		}

		private void EnableInteractableCanvas (bool enabled)
		{
			for (int i = 0; i < _interactableCanvas.Length; i++) {
				_interactableCanvas [i].interactable = enabled;
			}
		}

		// Events

		public void OnMainButtonPressed ()
		{
			this._delegate.HandleMainButtonPressed ();
		}

		public void OnTabButtonPressed (int tabIndex)
		{
			// Presses that the tab does not report as touched are dropped before reaching the
			// delegate.
			if (!_taskTabs [tabIndex].WasTouched) {
				return;
			}

			this._delegate.HandleTabButtonPressed (tabIndex);
		}
	}
}
