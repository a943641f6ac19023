using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// A table of cells that asks its ITableViewDataSource for their count, sizes and objects.
	/// </summary>
	public class TableViewBase : MonoBehaviour
	{
		public ITableViewDataSource DataSource { get; set; }
	}
}
