using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// A delegate that provides the info necessary for the
    /// TableView to make cells.
    /// </summary>
    public interface ITableViewDataSource
    {
        /// <summary>
        /// Returns the number of cells in the table view.
        /// </summary>
        /// <param name="tableView">Table view requesting the information</param>
        /// <returns>number of cells in the view</returns>
        int GetNumberOfCellsForTableView ( TableViewBase tableView );

        /// <summary>
        /// Returns the size of a cell.
        /// </summary>
        /// <param name="tableView">Table view requesting the information</param>
        /// <param name="index">Index of the cell to get data for</param>
        /// <returns>size of the given cell</returns>
        Vector2 GetSizeForCellInTableView ( TableViewBase tableView, int index );

        /// <summary>
        /// Returns the cell for the given index.
        /// </summary>
        /// <param name="tableView">Table view requesting the information</param>
        /// <param name="index">Index of the cell to get</param>
        /// <returns>cell at the given index</returns>
        GameObject GetCellForIndexInTableView ( TableViewBase tableView, int index );
    }
}
