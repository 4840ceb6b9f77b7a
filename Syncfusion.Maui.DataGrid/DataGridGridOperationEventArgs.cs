namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Syncfusion.Maui.Data;

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.GroupExpanding"/> and
    /// <see cref="SfDataGrid.GroupCollapsing"/> events, which can cancel the change.
    /// </summary>
    public class DataGridColumnGroupChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridColumnGroupChangingEventArgs"/> class.
        /// </summary>
        /// <param name="originalSource">The data grid that raises the event.</param>
        public DataGridColumnGroupChangingEventArgs(object originalSource)
        {
            OriginalSource = originalSource;
        }

        /// <summary>
        /// Gets the data grid that raises the event.
        /// </summary>
        public object OriginalSource { get; }

        /// <summary>
        /// Gets the group that expands or collapses.
        /// </summary>
        public Group? Group { get; internal set; }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.GroupExpanded"/> and
    /// <see cref="SfDataGrid.GroupCollapsed"/> events.
    /// </summary>
    public class DataGridColumnGroupChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridColumnGroupChangedEventArgs"/> class.
        /// </summary>
        /// <param name="originalSource">The data grid that raises the event.</param>
        public DataGridColumnGroupChangedEventArgs(object originalSource)
        {
            OriginalSource = originalSource;
        }

        /// <summary>
        /// Gets the data grid that raises the event.
        /// </summary>
        public object OriginalSource { get; }

        /// <summary>
        /// Gets the group that expanded or collapsed.
        /// </summary>
        public Group? Group { get; internal set; }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.SortColumnsChanging"/> event, which can cancel the change.
    /// </summary>
    public class DataGridSortColumnsChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the sort descriptions the change adds.
        /// </summary>
        public IList<SortColumnDescription> AddedItems { get; internal set; } = new List<SortColumnDescription>();

        /// <summary>
        /// Gets the sort descriptions the change removes.
        /// </summary>
        public IList<SortColumnDescription> RemovedItems { get; internal set; } = new List<SortColumnDescription>();

        /// <summary>
        /// Gets the kind of the change.
        /// </summary>
        public NotifyCollectionChangedAction Action { get; internal set; }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.SortColumnsChanged"/> event.
    /// </summary>
    public class DataGridSortColumnsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the sort descriptions the change added.
        /// </summary>
        public IList<SortColumnDescription> AddedItems { get; internal set; } = new List<SortColumnDescription>();

        /// <summary>
        /// Gets the sort descriptions the change removed.
        /// </summary>
        public IList<SortColumnDescription> RemovedItems { get; internal set; } = new List<SortColumnDescription>();

        /// <summary>
        /// Gets the kind of the change.
        /// </summary>
        public NotifyCollectionChangedAction Action { get; internal set; }
    }

    /// <summary>
    /// Describes a change of the grouping, for the selection controller.
    /// </summary>
    internal class DataGridGroupDescriptionChangedEventArgs : EventArgs
    {
        internal DataGridGroupDescriptionChangedEventArgs(NotifyCollectionChangedEventArgs changedEventArgs)
        {
            ChangedEventArgs = changedEventArgs;
        }

        /// <summary>
        /// Gets the change of the group column descriptions.
        /// </summary>
        internal NotifyCollectionChangedEventArgs ChangedEventArgs { get; }
    }

    /// <summary>
    /// Describes a change of the sorting, for the selection controller.
    /// </summary>
    internal class DataGridSortDescriptionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the current item is scrolled into view after the sort.
        /// </summary>
        internal bool ScrollToCurrentItem { get; set; }
    }

    /// <summary>
    /// Describes a change of the unbound rows, for the selection controller.
    /// </summary>
    internal class DataGridUnboundRowCollectionChangedEventArgs : EventArgs
    {
        internal DataGridUnboundRowCollectionChangedEventArgs(DataGridUnboundRowPosition position, NotifyCollectionChangedAction action, int count, int rowIndex)
        {
            Position = position;
            Action = action;
            Count = count;
            RowIndex = rowIndex;
        }

        /// <summary>Gets the position of the rows that changed.</summary>
        internal DataGridUnboundRowPosition Position { get; }

        /// <summary>Gets the kind of the change.</summary>
        internal NotifyCollectionChangedAction Action { get; }

        /// <summary>Gets the number of rows that changed.</summary>
        internal int Count { get; }

        /// <summary>Gets the row line where the change happened.</summary>
        internal int RowIndex { get; }
    }

    /// <summary>
    /// Hands a grid operation and its data to the selection controller.
    /// </summary>
    internal class GridOperationHandlerArgs
    {
        internal GridOperationHandlerArgs(GridOperation operation, object operationArgs)
        {
            Operation = operation;
            OperationArgs = operationArgs;
        }

        /// <summary>Gets the operation.</summary>
        internal GridOperation Operation { get; }

        /// <summary>Gets the data of the operation.</summary>
        internal object OperationArgs { get; }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.CellValueChanged"/> event.
    /// </summary>
    public class DataGridCellValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the column of the cell whose editor value changed.
        /// </summary>
        public DataGridColumn? Column { get; internal set; }

        /// <summary>
        /// Gets the record of the cell.
        /// </summary>
        public object? RowData { get; internal set; }

        /// <summary>
        /// Gets the row and column lines of the cell.
        /// </summary>
        public Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex RowColumnIndex { get; internal set; }

        /// <summary>
        /// Gets the new value of the editor.
        /// </summary>
        public object? NewValue { get; internal set; }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.CurrentCellDropDownSelectionChanged"/> event.
    /// </summary>
    public class CurrentCellDropDownSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentCellDropDownSelectionChangedEventArgs"/> class.
        /// </summary>
        /// <param name="originalSource">The data grid that raises the event.</param>
        public CurrentCellDropDownSelectionChangedEventArgs(object originalSource)
        {
            OriginalSource = originalSource;
        }

        /// <summary>
        /// Gets the data grid that raises the event.
        /// </summary>
        public object OriginalSource { get; }

        /// <summary>
        /// Gets the index of the selected item in the drop-down.
        /// </summary>
        public int SelectedIndex { get; internal set; }

        /// <summary>
        /// Gets the selected item.
        /// </summary>
        public object? SelectedItem { get; internal set; }

        /// <summary>
        /// Gets the row and column lines of the cell.
        /// </summary>
        public Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex RowColumnIndex { get; internal set; }
    }
}
