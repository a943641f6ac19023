using Belsavel.Core.MeshMerge;
using Belsavel.Items;
using UnityEngine;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// A placed object of the board: the board item it shows, and the mesh merge controller that
	/// bakes its meshes (tap effects pause the merge while they move it).
	/// </summary>
	public class Cell : MonoBehaviour
	{
		/// <summary>
		/// Null for an empty cell.
		/// </summary>
		public ICellBoardItem item;

		public MeshMergeControllerBase MeshMergeController
		{
			get { return GetComponent<MeshMergeControllerBase>(); }
		}
	}
}
