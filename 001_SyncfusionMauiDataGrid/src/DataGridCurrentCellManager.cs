namespace Syncfusion.Maui.DataGrid
{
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
    }
}
