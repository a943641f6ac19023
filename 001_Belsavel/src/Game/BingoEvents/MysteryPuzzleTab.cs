/*
 * Draws one task tab of the mystery puzzle dialog from a config, switching the complete,
 * incomplete, locked and selected objects and setting the toggle to match the selection.
 * WasTouched passes on the toggle's own touch check, which the task view reads before acting on a
 * tab press.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI.Snapshotter;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.BingoEvents
{
	public class MysteryPuzzleTab : MonoBehaviour, IConfigurable<MysteryPuzzleTabConfig>
	{
		public bool WasTouched
		{
			get
			{
				return this._toggle.WasTouched ();
			}
		}
		
		[SerializeField]private GameObject _selectedSprite;
		[SerializeField]private GameObject _notSelectedSprite;
		[SerializeField]private GameObject _completeContainer;
		[SerializeField]private GameObject _incompleteContainer;
		[SerializeField]private GameObject _lockedContainer;
		[SerializeField]private FontController _incompleteText;
		[SerializeField]private Toggle _toggle;
		[SerializeField]private CanvasGroup _offCanvasGroup;
		[SerializeField]private float _offCanvasGroupLockedAlpha = 0.5f;
		[SerializeField]private float _offCanvasGroupUnlockedAlpha = 1.0f;

		// Configuration

		public void Configure (MysteryPuzzleTabConfig config)
		{
			this._completeContainer.SetActive (config.IsComplete);
			this._incompleteContainer.SetActive (!config.IsComplete);
			// The locked container is set independently, so a locked tab also shows either the
			// complete or the incomplete container beneath it.
			this._lockedContainer.SetActive (config.IsLocked);

			this._toggle.interactable = !config.IsLocked;
			// The progress text shows only on tabs that are neither complete nor locked, but the
			// text is assigned even while hidden.
			var showIncompleteText = !config.IsComplete && !config.IsLocked;
			this._incompleteText.gameObject.SetActive (showIncompleteText);
			this._incompleteText.text = config.ProgressText;

			// Selected / deselected logic.
			this._selectedSprite.SetActive (config.IsSelected);
			this._notSelectedSprite.SetActive (!config.IsSelected);

			// Both alpha values come from the inspector, defaulting to 0.5 when locked and 1.0
			// when unlocked.
			if (config.IsLocked) {
				this._offCanvasGroup.alpha = this._offCanvasGroupLockedAlpha;
			} else {
				this._offCanvasGroup.alpha = this._offCanvasGroupUnlockedAlpha;
			}

			// The toggle state is set last so that it matches the selected and unselected sprites
			// set above.
			this._toggle.SetIsOn (config.IsSelected);
		}
	}
}
