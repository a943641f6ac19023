namespace Belsavel.Game.Bingo {
	/// <summary>
	/// Actions the auto-daub view raises when its buttons are pressed.
	/// </summary>
	public interface IAutoDaubDelegate {
		// a delegate call back binded to the increment number of cards
		void OnUpdateAutoDaubCount(int requestedAutoDaubCount);
		void OnSelectAutoDaub();
		void OnSkipAutoDaub();
		void OnBackButtonSelected();
	}
}
