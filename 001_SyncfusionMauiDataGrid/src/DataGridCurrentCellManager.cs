namespace Syncfusion.Maui.DataGrid
{
    using System.Linq;
    using Microsoft.Maui.Controls;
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
        /// The row and column lines of the current cell.
        /// </summary>
        private RowColumnIndex rowColumnIndex = RowColumnIndex.Empty;

        /// <summary>
        /// Gets or sets the row and column lines of the current cell. Setting it sets the grid's
        /// <see cref="SfDataGrid.CurrentCell"/> and <see cref="SfDataGrid.CurrentRow"/> and
        /// redraws the cells.
        /// </summary>
        internal RowColumnIndex RowColumnIndex
        {
            get => rowColumnIndex;
            set
            {
                rowColumnIndex = value;
                DataGrid.CurrentCell = value;
                DataGrid.CurrentRow = value.IsEmpty ? null! : DataGrid.GetRecordAtRowIndex(value.RowIndex)!;
                DataGrid.RowGenerator.RefreshCellStyles();
            }
        }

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

        /// <summary>
        /// Moves the current cell by a navigation key; in single selection mode the record of
        /// the new row becomes the selection. Returns whether the current cell moved.
        /// </summary>
        internal bool HandleKeyNavigation(string key, RowColumnIndex newRowColumnIndex, bool needToScroll)
        {
            if (newRowColumnIndex.RowIndex < 0 || newRowColumnIndex.ColumnIndex < 0)
            {
                return false;
            }

            if (DataGrid.SelectionMode == DataGridSelectionMode.Single)
            {
                DataGrid.SelectionController.ProcessSelection(newRowColumnIndex.RowIndex, newRowColumnIndex, SelectionReason.KeyPressed);
            }

            RowColumnIndex = newRowColumnIndex;
            if (needToScroll)
            {
                ScrollToRowIndex(newRowColumnIndex.RowIndex, false, ScrollToPosition.MakeVisible);
            }

            return true;
        }

        /// <summary>
        /// Scrolls the rows so that a row line shows at the top (<see cref="ScrollToPosition.Start"/>),
        /// the bottom (<see cref="ScrollToPosition.End"/>), the middle, or just within the view.
        /// </summary>
        internal void ScrollToRowIndex(int rowIndex, bool canAnimate, ScrollToPosition position)
        {
            ScrollToLine(DataGrid.VisualContainer.ScrollRows, rowIndex, position);
            DataGrid.VisualContainer.InvalidateMeasure();
        }

        /// <summary>
        /// Scrolls to a row line and a column of <see cref="SfDataGrid.Columns"/>; a negative row
        /// index scrolls the columns only.
        /// </summary>
        internal void ScrollToRowColumnIndex(int rowIndex, int columnIndex, bool canAnimate, ScrollToPosition verticalPosition, ScrollToPosition horizontalPosition)
        {
            if (rowIndex >= 0)
            {
                ScrollToLine(DataGrid.VisualContainer.ScrollRows, rowIndex, verticalPosition);
            }

            ScrollToLine(DataGrid.VisualContainer.ScrollColumns, Helper.GridIndexResolver.ResolveToScrollColumnIndex(DataGrid, columnIndex), horizontalPosition);
            DataGrid.VisualContainer.InvalidateMeasure();
        }

        /// <summary>
        /// Scrolls a column line into view at the left.
        /// </summary>
        internal void ScrollInViewFromLeft(int columnIndex) => ScrollToLine(DataGrid.VisualContainer.ScrollColumns, columnIndex, ScrollToPosition.Start);

        /// <summary>
        /// Scrolls a column line into view at the right.
        /// </summary>
        internal void ScrollInViewFromRight(int columnIndex) => ScrollToLine(DataGrid.VisualContainer.ScrollColumns, columnIndex, ScrollToPosition.End);

        /// <summary>
        /// Ends any edit before the current cell moves; returns whether it may move.
        /// </summary>
        internal bool CheckValidationAndEndEdit(bool canCommit = false)
        {
            DataGrid.EndEdit();
            return true;
        }

        /// <summary>
        /// Ends any edit of the current cell; returns whether the current cell may move.
        /// </summary>
        internal bool RaiseValidationAndEndEdit(bool canCommit)
        {
            DataGrid.EndEdit();
            return true;
        }

        /// <summary>
        /// Sets the scroll offset of an axis so that a line of its scrolling part shows at a position.
        /// </summary>
        private static void ScrollToLine(PixelScrollAxis axis, int lineIndex, ScrollToPosition position)
        {
            if (lineIndex < axis.HeaderLineCount || lineIndex >= axis.Lines.LineCount - axis.FooterLineCount)
            {
                return;
            }

            double start = axis.Lines.GetExtent(axis.HeaderLineCount, lineIndex - axis.HeaderLineCount);
            double size = axis.Lines.GetLineExtent(lineIndex);
            double body = axis.ViewSize - axis.Lines.GetExtent(0, axis.HeaderLineCount) - axis.Lines.GetExtent(axis.Lines.LineCount - axis.FooterLineCount, axis.FooterLineCount);
            axis.ScrollValue = position switch
            {
                ScrollToPosition.Start => start,
                ScrollToPosition.End => start + size - body,
                ScrollToPosition.Center => start + (size - body) / 2,
                _ => start < axis.ScrollValue ? start : start + size > axis.ScrollValue + body ? start + size - body : axis.ScrollValue,
            };
        }
    }
}
