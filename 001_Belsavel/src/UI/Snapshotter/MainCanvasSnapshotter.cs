namespace Belsavel.UI.Snapshotter
{
	/// <summary>
	/// While a full-screen dialog is up, the main canvas is paused and a still snapshot of it is
	/// shown in its place; the SnapshotRemovalBehavior on the dialog takes the snapshot down again.
	/// </summary>
	public static class MainCanvasSnapshotter
	{
		public static bool IsDisplayed { get; private set; }

		public static void PauseAndDisplay()
		{
			IsDisplayed = true;
		}

		public static void RemoveAndResume()
		{
			IsDisplayed = false;
		}
	}
}
