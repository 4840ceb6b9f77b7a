namespace Syncfusion.Maui.DataGrid.Helper
{
    using System.Linq;
    using Syncfusion.Maui.Data;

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
        /// Gets the line index of the first column of <see cref="SfDataGrid.Columns"/>: it comes
        /// after the row header line and one indent line per group level.
        /// </summary>
        internal static int GetStartColumnIndex(SfDataGrid dataGrid)
        {
            return (dataGrid.ShowRowHeader ? 1 : 0) + (dataGrid.View?.GroupDescriptions.Count ?? 0);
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
        /// Gets the row line index of an entry the view shows (a record, or a group caption or
        /// summary when grouped): it comes after the header lines and the top unbound rows.
        /// </summary>
        internal static int ResolveToRowIndex(SfDataGrid dataGrid, int recordIndex)
        {
            return recordIndex + dataGrid.HeaderLineCount + dataGrid.UnboundRows.TopBodyUnboundRowCount;
        }

        /// <summary>
        /// Gets the row line index of the caption of a group.
        /// </summary>
        internal static int ResolveStartIndexOfGroup(SfDataGrid dataGrid, Group group)
        {
            var elements = dataGrid.View?.GetDisplayElements();
            var index = elements == null ? -1 : elements.TakeWhile(element => !ReferenceEquals(element, group)).Count();
            index = elements != null && index < elements.Count ? index : -1;
            return index < 0 ? -1 : ResolveToRowIndex(dataGrid, index);
        }

        /// <summary>
        /// Gets the number of unbound rows at a position: at <see cref="DataGridUnboundRowPosition.Top"/>
        /// or <see cref="DataGridUnboundRowPosition.Bottom"/>, or at the fixed position beside it
        /// when <paramref name="isFixed"/> is set.
        /// </summary>
        internal static int GetUnboundRowsCount(SfDataGrid dataGrid, DataGridUnboundRowPosition position, bool isFixed)
        {
            if (isFixed)
            {
                position = position == DataGridUnboundRowPosition.Top ? DataGridUnboundRowPosition.FixedTop : DataGridUnboundRowPosition.FixedBottom;
            }

            return dataGrid.UnboundRows.Count(row => row.Position == position);
        }
    }
}
