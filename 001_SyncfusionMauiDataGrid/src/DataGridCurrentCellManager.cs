namespace Syncfusion.Maui.DataGrid
{
    using System.Linq;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Keeps the current cell of <see cref="SfDataGrid"/>.
    /// </summary>
    internal class DataGridCurrentCellManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridCurrentCellManager"/> class.
        /// </summary>
        internal DataGridCurrentCellManager(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        /// <summary>
        /// Gets the data grid whose current cell is kept.
        /// </summary>
        internal SfDataGrid DataGrid { get; }

        /// <summary>
        /// Gets or sets the row and column lines of the current cell.
        /// </summary>
        internal RowColumnIndex RowColumnIndex { get; set; } = RowColumnIndex.Empty;

        /// <summary>
        /// Gets a value indicating whether the grid has a current cell.
        /// </summary>
        internal bool HasCurrentCell => !RowColumnIndex.IsEmpty;

        /// <summary>
        /// Gets the realised cell at the current cell, or null when it is not in view.
        /// </summary>
        internal DataColumnBase? DataColumn => HasCurrentCell
            ? DataGrid.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == RowColumnIndex.RowIndex)?.VisibleColumns.FirstOrDefault(column => column.ColumnIndex == RowColumnIndex.ColumnIndex)
            : null;
    }
}
