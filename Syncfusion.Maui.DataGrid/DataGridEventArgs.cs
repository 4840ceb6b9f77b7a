using System;
using System.Linq;
using Syncfusion.Maui.Core.Internals;

using Syncfusion.Maui.GridCommon.ScrollAxis;

namespace Syncfusion.Maui.DataGrid
{
    using System.ComponentModel;

    /// <summary>
    /// Represents the data that allows to cancel the checkbox selector value changed event using its <see cref="NewValue"/>.
    /// </summary>
    public class DataGridCheckboxSelectorCheckedEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets or sets the old value on checkbox column state changed called.
        /// </summary>
        public CheckState OldValue { get; internal set; }

        /// <summary>
        /// Gets or sets the new value on checkbox column state changing.
        /// </summary>
        public CheckState NewValue { get; set; }

        /// <summary>
        /// Gets the row data which is invoked from.
        /// </summary>
        public object? RowData { get; internal set; }

        /// <summary>
        ///  Gets the row index of current cell operation is invoked.
        /// </summary>
        public int RowIndex { get; internal set; }

        /// <summary>
        /// Gets the column index of current cell operation is invoked.
        /// </summary>
        public int ColumnIndex { get; internal set; }

        /// <summary>
        /// Gets the column from which state changed event was called.
        /// </summary>
        public DataGridColumn? Column { get; internal set; }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.CellEntered"/> event.
    /// </summary>
    public class DataGridCellEnteredEventArgs : EventArgs
    {
        /// <summary>
        /// Held by value; the property returns a copy, so handlers cannot shift the position
        /// reported to other handlers.
        /// </summary>
        private RowColumnIndex rowColumnIndex;

        /// <summary>
        /// Read-only after construction, so every handler of the same event sees the same row data
        /// and column.
        /// </summary>
        private object rowData;

        private DataGridColumn column;

        /// <summary>
        /// The grid builds this when the pointer enters a cell; the arguments are stored as given
        /// and never checked, so a null row data or column passes through unchanged.
        /// </summary>
        public DataGridCellEnteredEventArgs(RowColumnIndex rowColIndex, object rowData, DataGridColumn column)
        {
            this.rowColumnIndex = rowColIndex;

            this.rowData = rowData;

            this.column = column;
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex"/> of the cell being hovered.
        /// </summary>
        public RowColumnIndex RowColumnIndex
        {
            // Returns the stored struct, so callers receive their own copy.
            get
            {
                return rowColumnIndex;
            }
        }

        /// <summary>
        /// Gets the record data(model object) corresponding to the row being hovered.
        /// </summary>
        public object RowData
        {
            // The model object itself is returned, so changes a handler makes to it affect the
            // bound item.
            get
            {
                return rowData;
            }
        }

        /// <summary>
        /// Gets the <see cref="DataGridColumn"/> corresponding to the column being hovered.
        /// </summary>
        public DataGridColumn Column
        {
            // Returns the live column instance owned by the grid, not a snapshot.
            get
            {
                return column;
            }
        }

    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.CellExited"/> event.
    /// </summary>
    public class DataGridCellExitedEventArgs : EventArgs
    {

        /// <summary>
        /// Fixed at construction; nothing here can change which cell the exit refers to.
        /// </summary>
        private RowColumnIndex rowColumnIndex;

        private object rowData;

        private DataGridColumn column;

        /// <summary>
        /// Same shape as the entered arguments so a handler pair can share logic; the values
        /// describe the cell being left, not the one entered next.
        /// </summary>
        public DataGridCellExitedEventArgs(RowColumnIndex rowColIndex, object rowData, DataGridColumn column)
        {
            this.rowColumnIndex = rowColIndex;

            this.rowData = rowData;

            this.column = column;
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex"/> of the cell being exited.
        /// </summary>
        public RowColumnIndex RowColumnIndex
        {
            get
            {
                return rowColumnIndex;
            }
        }

        /// <summary>
        /// Gets the record data(model object) corresponding to the row being exited.
        /// </summary>
        public object RowData
        {
            // Returns the bound model object, so handlers see its current state rather than its
            // state at exit time.
            get
            {
                return rowData;
            }
        }

        /// <summary>
        /// Gets the <see cref="DataGridColumn"/> corresponding to the column being exited.
        /// </summary>
        public DataGridColumn Column
        {
            get
            {
                return column;
            }
        }

    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.CellLongPress"/> event.
    /// </summary>
    public class DataGridCellLongPressEventArgs : EventArgs
    {
        /// <summary>
        /// The row and column index pair locates the pressed cell in grid coordinates, which can
        /// differ from the item's index in the source collection.
        /// </summary>
        private RowColumnIndex rowColumnIndex;

        private object rowData;

        private DataGridColumn column;

        /// <summary>
        /// Raised on long press; like the other cell arguments it offers no cancel, so a handler
        /// can only react, not stop the gesture.
        /// </summary>
        public DataGridCellLongPressEventArgs(RowColumnIndex rowColIndex, object rowData, DataGridColumn column)
        {
            this.rowColumnIndex = rowColIndex;

            this.rowData = rowData;

            this.column = column;
        }
        /// <summary>
        /// Gets the <see cref="Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex"/> of the long pressed cell.
        /// </summary>
        public RowColumnIndex RowColumnIndex
        {
            get
            {
                return rowColumnIndex;
            }

        }

        /// <summary>
        /// Gets the record data(model object) corresponding to the long pressed row.
        /// </summary>
        public object RowData
        {
            // Same object the grid holds for the row; edits made through it reach the data source.
            get
            {
                return rowData;
            }
        }

        /// <summary>
        /// Gets the <see cref="DataGridColumn"/> corresponding to the long pressed column.
        /// </summary>
        public DataGridColumn Column
        {
            get
            {
                return column;
            }
        }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.CellDoubleTapped"/> event.
    /// </summary>
    public class DataGridCellDoubleTappedEventArgs : EventArgs
    {
        /// <summary>
        /// Read-only from outside; the position cannot be redirected by a handler.
        /// </summary>
        private RowColumnIndex rowColumnIndex;

        private object rowData;

        private DataGridColumn column;

        /// <summary>
        /// Raised on double tap; the values are stored exactly as passed, with no null check on the
        /// row data or column.
        /// </summary>
        public DataGridCellDoubleTappedEventArgs(RowColumnIndex rowColIndex, object rowData, DataGridColumn column)
        {
            this.rowColumnIndex = rowColIndex;

            this.rowData = rowData;

            this.column = column;
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex"/> of the double tapped cell.
        /// </summary>
        public RowColumnIndex RowColumnIndex
        {
            get
            {
                return rowColumnIndex;
            }
        }

        /// <summary>
        /// Gets the record data(model object) corresponding to the double tapped row.
        /// </summary>
        public object RowData
        {
            // No copy is made; the handler works on the bound item directly.
            get
            {
                return rowData;
            }
        }

        /// <summary>
        /// Gets the <see cref="DataGridColumn"/> corresponding to the double tapped column.
        /// </summary>
        public DataGridColumn Column
        {
            get
            {
                return column;
            }
        }

    }
}
