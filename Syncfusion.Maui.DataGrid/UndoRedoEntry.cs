namespace Syncfusion.Maui.DataGrid
{
    using System;

    /// <summary>
    /// Represents a single undoable/redoable cell edit operation.
    /// </summary>
    internal record UndoRedoEntry
    {
        /// <summary>
        /// Gets or sets the visual row index of the edited cell.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// Gets or sets the record whose value was edited.
        /// </summary>
        public object? RowData { get; set; }

        /// <summary>
        /// Gets or sets the visual column index of the edited cell.
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// Gets or sets the data grid column that was edited.
        /// </summary>
        public required DataGridColumn Column { get; set; }

        /// <summary>
        /// Gets or sets the value before the edit.
        /// </summary>
        public object? OldValue { get; set; }

        /// <summary>
        /// Gets or sets the value after the edit.
        /// </summary>
        public object? NewValue { get; set; }

        /// <summary>
        /// Gets or sets the time when the edit occurred.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
