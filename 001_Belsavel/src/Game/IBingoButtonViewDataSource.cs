/*
 * Gives the flags and text a bingo button view reads: auto, locked, bingoed and hinted states, the
 * progress bar text and ratio, and an optional background frame.
 */
namespace Belsavel.Game {
	using Belsavel.Game.Bingo;

	public interface IBingoButtonViewDataSource {
		bool IsAutoOn { get; }
		bool IsNormal { get; }
		bool IsProgessBar { get; }
		bool IsLocked { get; }
		bool IsBingoed { get; }
		bool IsHinted { get; }
		string ProgressHeaderText { get; }
		string ProgressBarText { get; }
		float ProgressBarRatio { get;  }
        bool HasBackgroundFrame { get; }
        string BackgroundFrameName { get; }
    }
}
