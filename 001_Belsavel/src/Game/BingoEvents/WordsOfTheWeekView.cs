/*
 * Displays the words-of-the-week dialog. Configure stores the data source and delegate, then fills
 * the labels, switches, reward sprite, countdown and word rows from the data source. Each row
 * object shows the letters the data source gives for its index: rows without letters are hidden,
 * and so are any letter slots beyond the row's letter count. The main button is passed straight to
 * the delegate.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Belsavel.Game.BingoEvents
{
	public class WordsOfTheWeekView : MonoBehaviour, IConfigurable<WordsOfTheWeekViewConfig>
	{
		[SerializeField]private Image _rewardImage;
		[SerializeField]private FontController _bodyText;
		[SerializeField]private FontController _buttonText;
		[SerializeField]private FontController _rewardText;
		[SerializeField]private GameObject _timerContainer;
		[SerializeField]private CountdownLabel _timer;
		[SerializeField]private GameObject _priceSlash;
		[SerializeField]private GameObject _instructionsBubble;
		[SerializeField]private GameObject[] wordRows;
		[SerializeField]private Button _closeButton;

		// Private

		private IWordsOfTheWeekViewDataSource _dataSource;
		private IWordsOfTheWeekViewDelegate _delegate;

		// Configuration

		public void Configure (WordsOfTheWeekViewConfig config)
		{
			this._dataSource = config.viewDataSource;
			this._delegate = config.viewDelegate;

			this.Refresh ();
		}

		private void Refresh ()
		{
			this._bodyText.text = this._dataSource.BodyText;
			this._buttonText.text = this._dataSource.ButtonText;
			// The price slash, instructions bubble and timer container are each switched by their
			// own data source flag, independent of one another.
			this._priceSlash.SetActive (this._dataSource.ShouldShowPriceSlash);
			this._instructionsBubble.SetActive (this._dataSource.ShouldShowInstructionsBubble);
			this._rewardText.text = this._dataSource.RewardAmountText;
			this._timerContainer.SetActive (this._dataSource.ShouldShowTimeLeft);
			this._closeButton.interactable = this._dataSource.ShouldEnableCloseButton;

			// The sprite loads only when the data source gives a non-null image; otherwise the
			// image keeps whatever sprite it already had.
			if (this._dataSource.RewardsImage != null) {
				this._rewardImage.AsyncLoadSprite (this._dataSource.RewardsImage, null);
			}
			// The countdown is set up even when its container is hidden by ShouldShowTimeLeft.
			this._timer.SetupCountdown (this._dataSource.TimeLeft, TimeUtils.FormatDayOrHMSString);

			this.RefreshWordsOfTheWeek ();
		}

		private void RefreshWordsOfTheWeek ()
		{
			for (int i = 0; i < wordRows.Length; i++) {

				// Row i asks the data source for its letters by index, so the number of row
				// objects decides how many rows are requested.
				var wordRowLetters = this._dataSource.GetLettersForRow (i);
				if (wordRowLetters.IsEmpty ()) {
					this.wordRows [i].SetActive (false);
					continue;
				}

				this.wordRows [i].SetActive (true);
				// Inactive children are included so that slots hidden on an earlier refresh are
				// found again; the order returned decides which slot gets which letter.
				var letterViews = this.wordRows [i].GetComponentsInChildren <FontController> (true);
				for (int j = 0; j < letterViews.Length; j++) {
					// With 4 letters and 6 slots, slots 0 to 3 get letters and slots 4 and 5 are
					// hidden.
					if (j >= wordRowLetters.Count) {
						letterViews [j].gameObject.SetActive (false);
						continue;
					}

					letterViews [j].gameObject.SetActive (true);
					letterViews [j].text = wordRowLetters [j];
				}
			}
		}

		// Events

		public void OnMainButtonPressed ()
		{
			this._delegate.HandleMainButtonPressed ();
		}
	}
}
