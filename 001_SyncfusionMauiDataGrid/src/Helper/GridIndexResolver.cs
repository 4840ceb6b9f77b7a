namespace Syncfusion.Maui.DataGrid.Helper
{
    /// <summary>
    /// Converts between the indexes of <see cref="SfDataGrid.Columns"/> and the records, and the
    /// line indexes of the grid's visual container.
    /// </summary>
    internal static class GridIndexResolver
    {
        /// <summary>
        /// Gets the line index of the header row.
        /// </summary>
        internal static int GetHeaderIndex(SfDataGrid dataGrid)
        {
            return 0;
        }

        /// <summary>
        /// Gets the line index of the first column of <see cref="SfDataGrid.Columns"/>.
        /// </summary>
        internal static int GetStartColumnIndex(SfDataGrid dataGrid)
        {
            return 0;
        }

        /// <summary>
        /// Gets the column line index of a column of <see cref="SfDataGrid.Columns"/>.
        /// </summary>
        internal static int ResolveToScrollColumnIndex(SfDataGrid dataGrid, int gridColumnIndex)
        {
            return gridColumnIndex + GetStartColumnIndex(dataGrid);
        }

        /// <summary>
        /// Gets the index in <see cref="SfDataGrid.Columns"/> of a column line, or -1 when the line
        /// holds no column of the collection.
        /// </summary>
        internal static int ResolveToGridVisibleColumnIndex(SfDataGrid dataGrid, int scrollColumnIndex)
        {
            var index = scrollColumnIndex - GetStartColumnIndex(dataGrid);
            return index >= 0 && index < dataGrid.Columns.Count ? index : -1;
        }

        /// <summary>
        /// Gets the row line index of a record of the view.
        /// </summary>
        internal static int ResolveToRowIndex(SfDataGrid dataGrid, int recordIndex)
        {
            return recordIndex + dataGrid.HeaderLineCount;
        }

        /// <summary>
        /// Gets the index in the view of the record at a row line, or -1 when the line holds no record.
        /// </summary>
        internal static int ResolveToRecordIndex(SfDataGrid dataGrid, int rowIndex)
        {
            var index = rowIndex - dataGrid.HeaderLineCount;
            return dataGrid.View != null && index >= 0 && index < dataGrid.View.Records.Count ? index : -1;
        }
    }
}
