/*
 * Presents win patterns into a container and handles the continue press.
 */
using UnityEngine;
namespace Belsavel.Game {
	public interface ITutorialWinPatternsViewDelegate {
		void OnContinueButtonPressed();
		void PresentWinPatterns(GameObject container);
	}
}
