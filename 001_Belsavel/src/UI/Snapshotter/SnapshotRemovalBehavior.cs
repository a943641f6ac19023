using UnityEngine;

namespace Belsavel.UI.Snapshotter
{
	/// <summary>
	/// Put on a dialog shown over a main-canvas snapshot: when the dialog goes away, the snapshot
	/// is removed and the main canvas resumes.
	/// </summary>
	public class SnapshotRemovalBehavior : MonoBehaviour
	{
		private void OnDisable()
		{
			MainCanvasSnapshotter.RemoveAndResume();
		}

		private void OnDestroy()
		{
			MainCanvasSnapshotter.RemoveAndResume();
		}
	}
}
