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
                if (value != rowColumnIndex && DataColumn?.IsEditing == true)
                {
                    EndEdit();
                }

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
        /// The value of the cell in edit when its edit began.
        /// </summary>
        private object? editStartValue;

        /// <summary>
        /// Puts the current cell into edit, when the grid and its column allow editing and its
        /// renderer edits. Returns whether it did.
        /// </summary>
        internal bool BeginEdit()
        {
            var dataColumn = DataColumn;
            if (dataColumn == null || dataColumn.IsEditing || !DataGrid.AllowEditing || dataColumn.DataGridColumn?.AllowEditing != true
                || dataColumn.DataRow.RowType != RowType.DefaultRow || dataColumn.Renderer?.IsEditable != true)
            {
                return false;
            }

            editStartValue = dataColumn.CellValue;
            return dataColumn.Renderer.BeginEdit(dataColumn);
        }

        /// <summary>
        /// Takes the current cell out of edit. When committing, the editor's value goes to the
        /// record (unless the editor's binding already wrote it) and the change is recorded for
        /// undo; otherwise the record keeps its value. The grid takes the focus back unless
        /// <paramref name="canFocusGrid"/> is false.
        /// </summary>
        internal void EndEdit(bool canCommit = true, bool canFocusGrid = true)
        {
            var dataColumn = DataColumn;
            var column = dataColumn?.DataGridColumn;
            if (dataColumn?.Renderer == null || column == null || !dataColumn.IsEditing)
            {
                return;
            }

            var oldValue = editStartValue;
            var newValue = Helper.SfDataGridHelpers.GetCellValue(DataGrid, dataColumn.RowData, column.MappingName);
            if (canCommit && Equals(newValue, oldValue))
            {
                newValue = ConvertToPropertyType(dataColumn.Renderer.GetControlValue(), dataColumn.RowData, column);
                if (!Equals(newValue, oldValue))
                {
                    DataGrid.View?.GetPropertyAccessProvider().SetValue(dataColumn.RowData, column.MappingName, newValue);
                }
            }
            else if (!canCommit && !Equals(newValue, oldValue))
            {
                DataGrid.View?.GetPropertyAccessProvider().SetValue(dataColumn.RowData, column.MappingName, oldValue);
                newValue = oldValue;
            }

            dataColumn.Renderer.EndEdit(dataColumn);
            if (!Equals(newValue, oldValue) && DataGrid.AllowUndoRedo)
            {
                DataGrid.UndoRedoController.RecordCellEdit(dataColumn.RowIndex, dataColumn.ColumnIndex, dataColumn.RowData, column, oldValue, newValue);
            }

            if (canFocusGrid)
            {
                DataGrid.Focus();
            }
        }

        /// <summary>
        /// Converts an editor's value to the type of the record property it goes to, in the
        /// column's culture; an empty text is null. A value that cannot be converted gives the
        /// record's value, which the record keeps.
        /// </summary>
        private static object? ConvertToPropertyType(object? value, object? record, DataGridColumn column)
        {
            var property = record?.GetType().GetProperty(column.MappingName);
            if (property == null || value == null || property.PropertyType.IsInstanceOfType(value))
            {
                return value;
            }

            var type = System.Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value is string text && string.IsNullOrEmpty(text) && (!type.IsValueType || type != property.PropertyType))
            {
                return null;
            }

            try
            {
                return type == typeof(System.TimeSpan) ? System.TimeSpan.Parse(value.ToString()!, column.GetCulture()) : System.Convert.ChangeType(value, type, column.GetCulture());
            }
            catch (System.Exception exception) when (exception is System.FormatException or System.InvalidCastException or System.OverflowException)
            {
                return property.GetValue(record);
            }
        }

        /// <summary>
        /// Moves the current cell by a navigation key; in single and single deselect selection mode
        /// the record of the new row becomes the selection. Returns whether the current cell moved.
        /// </summary>
        internal bool HandleKeyNavigation(string key, RowColumnIndex newRowColumnIndex, bool needToScroll)
        {
            if (newRowColumnIndex.RowIndex < 0 || newRowColumnIndex.ColumnIndex < 0)
            {
                return false;
            }

            if (DataGrid.SelectionMode is DataGridSelectionMode.Single or DataGridSelectionMode.SingleDeselect)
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
        /// Sets the scroll offset of an axis so that a line of its scrolling part shows at a
        /// position, and has the grid's scroll view follow; an axis the scroll view's orientation
        /// does not scroll stays.
        /// </summary>
        private void ScrollToLine(PixelScrollAxis axis, int lineIndex, ScrollToPosition position)
        {
            var orientation = DataGrid.scroller.Orientation;
            bool canScroll = orientation == ScrollOrientation.Both || orientation == (axis == DataGrid.VisualContainer.ScrollRows ? ScrollOrientation.Vertical : ScrollOrientation.Horizontal);
            if (!canScroll || lineIndex < axis.HeaderLineCount || lineIndex >= axis.Lines.LineCount - axis.FooterLineCount)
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
            DataGrid.VisualContainer.UpdateScrollBars();
        }
    }
}
