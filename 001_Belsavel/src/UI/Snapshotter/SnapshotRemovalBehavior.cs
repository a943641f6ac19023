using UnityEngine;

namespace Belsavel.UI.Snapshotter
{
	/// <summary>On a dialog shown over a snapshot: when the dialog goes away (hidden for reuse or destroyed) the snapshot is removed.</summary>
	public class SnapshotRemovalBehavior : MonoBehaviour
	{
		private void OnDisable()
		{
			MainCanvasSnapshotter.Remove();
		}
	}
}
