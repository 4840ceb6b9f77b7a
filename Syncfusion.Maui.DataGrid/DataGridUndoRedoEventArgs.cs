using System.ComponentModel;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Provides data for the event that occurs after a undo and redo the grid.
    /// </summary>
    public class DataGridUndoRedoEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridUndoRedoEventArgs"/> class.
        /// </summary>
        public DataGridUndoRedoEventArgs()
        {

        }

        /// <summary>
        /// Gets the row index.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// Gets the column index.
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// Gets the column.
        /// </summary>
        public DataGridColumn Column { get; set; }

        /// <summary>
        /// Gets the old value.
        /// </summary>
        public object OldValue { get; set; }

        /// <summary>
        /// Gets the new value.
        /// </summary>
        public object NewValue { get; set; }
    }
}
