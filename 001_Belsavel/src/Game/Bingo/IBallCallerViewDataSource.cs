namespace Belsavel.Game.Bingo {
	/// <summary>
	/// Exposes only events and read-only state, so views can listen but cannot call balls.
	/// </summary>
	public interface IBallCallerViewDataSource {
		event System.Action<Ball[]> BallsCalled;       // fired when new balls have been called
		event System.Action<Ball[]> BallsRevealed;     // fired when new balls have been Revealed
		event System.Action ExtraBallsCalled;          // fires when we've called extra balls
		event System.Action<int> ExtraBallCountChanged;// fires when our extra ball count changes

        int ExtraBallCount //number of extra balls we've called
		{ get; }
        bool IsCallingExtraBalls //if we are currently calling extra bals
		{ get; }
	}
}
