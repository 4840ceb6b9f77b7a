namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.Core.Internals;
    using Syncfusion.Maui.Data;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// An abstract selection controller class that handles the selection of cell and row in <see cref="SfDataGrid"/>.
    /// </summary>
    public abstract partial class DataGridSelectionController : IDisposable
    {
        #region Fields

        /// <summary>
        /// The cell a key or a shift selection last moved to.
        /// </summary>
        private RowColumnIndex rowColumnIndex = RowColumnIndex.Empty;

        /// <summary>
        /// The direction of the last shift selection made by a key: up, down, or none (A).
        /// </summary>
        private KeyboardKey lastPressedKey = KeyboardKey.A;

        /// <summary>
        /// Whether the shift key is held during the key being processed.
        /// </summary>
        private bool isShiftKeyPressed;

        /// <summary>
        /// The cell a shift selection extends from.
        /// </summary>
        private RowColumnIndex pressedRowColumnIndex = RowColumnIndex.Empty;

        /// <summary>
        /// Whether the controller is setting the grid's selected row and index, so their change
        /// callbacks do not select again.
        /// </summary>
        private bool isUpdatingSelectedRow;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridSelectionController"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid whose selection the controller handles.</param>
        protected DataGridSelectionController(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the data grid whose selection the controller handles.
        /// </summary>
        protected internal SfDataGrid? DataGrid { get; private set; }

        /// <summary>
        /// Gets the selected records: the grid's <see cref="SfDataGrid.SelectedRows"/>.
        /// </summary>
        internal IList SelectedRows => DataGrid?.SelectedRows as IList ?? Array.Empty<object>();

        #endregion

        #region Methods

        /// <summary>
        /// Handles a key press: page up, home and end move the current cell and the selection;
        /// the shift and control keys held with them extend the selection or go to the first or
        /// last row. A grid without rows handles no key. Returns whether the key was handled.
        /// </summary>
        internal bool HandleKeyDown(KeyEventArgs args)
        {
            var grid = DataGrid;
            if (grid == null || !grid.AllowKeyboardNavigation || grid.View == null || grid.GetFirstRowIndex() < 0)
            {
                return false;
            }

            isShiftKeyPressed = args.IsShiftKeyPressed;
            var current = grid.CurrentCellManager.RowColumnIndex;
            int rowIndex = current.IsEmpty ? grid.GetFirstRowIndex() : current.RowIndex;
            int columnIndex = current.IsEmpty ? grid.GetFirstColumnIndex() : current.ColumnIndex;
            if (current.IsEmpty)
            {
                grid.CurrentCellManager.RowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
            }

            switch (args.Key)
            {
                case KeyboardKey.PageUp:
                    ProcessPageUpKey(rowIndex, grid.GetFirstRowIndex(), args.IsCtrlKeyPressed, args.Key);
                    break;
                case KeyboardKey.Home:
                    ProcessHomeKey(rowIndex, columnIndex, grid.GetFirstRowIndex(), args.IsCtrlKeyPressed, args.Key);
                    break;
                case KeyboardKey.End:
                    ProcessEndKey(rowIndex, columnIndex, grid.GetLastRowIndex(), args.IsCtrlKeyPressed, args.Key);
                    break;
                default:
                    isShiftKeyPressed = false;
                    return false;
            }

            isShiftKeyPressed = false;
            args.Handled = true;
            return true;
        }

        /// <summary>
        /// Handles a tap on a record cell: the cell becomes current and the record is selected as
        /// the selection mode says.
        /// </summary>
        internal void HandleTap(RowColumnIndex tappedIndex)
        {
            ProcessSelection(tappedIndex.RowIndex, tappedIndex, SelectionReason.PointerReleased, KeyboardKey.None);
            SetPressedIndex(tappedIndex);
        }

        /// <summary>
        /// Selects in the row unit: the row becomes current and its record is selected as the
        /// selection mode says. A key press in extended mode selects the record alone.
        /// </summary>
        internal void ProcessSelection(int rowIndex, RowColumnIndex previousRowColumnIndex, SelectionReason reason, KeyboardKey keyCode = KeyboardKey.A)
        {
            var grid = DataGrid;
            if (grid == null)
            {
                return;
            }

            int columnIndex = previousRowColumnIndex.IsEmpty ? grid.GetFirstColumnIndex() : previousRowColumnIndex.ColumnIndex;
            grid.CurrentCellManager.RowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
            var record = grid.GetRecordAtRowIndex(rowIndex);
            if (record == null || grid.SelectionMode == DataGridSelectionMode.None)
            {
                return;
            }

            var selected = SelectedRows;
            bool isSelected = selected.Contains(record);
            switch (grid.SelectionMode)
            {
                case DataGridSelectionMode.Multiple:
                    if (reason == SelectionReason.KeyPressed)
                    {
                        return;
                    }

                    if (isSelected)
                    {
                        selected.Remove(record);
                    }
                    else
                    {
                        selected.Add(record);
                    }

                    break;
                case DataGridSelectionMode.SingleDeselect:
                    selected.Clear();
                    if (!isSelected || reason == SelectionReason.KeyPressed)
                    {
                        selected.Add(record);
                    }

                    break;
                default:
                    selected.Clear();
                    selected.Add(record);
                    break;
            }

            UpdateSelectedRow();
        }

        /// <summary>
        /// Makes the records set from code through <see cref="SfDataGrid.SelectedRow"/>,
        /// <see cref="SfDataGrid.SelectedRows"/> or <see cref="SfDataGrid.SelectedIndex"/> the
        /// selection, as far as the selection mode allows: none
        /// in none mode, the first in single and single deselect mode. Records the view does not
        /// hold are left out, as are all records when there is no view, and null clears the selection.
        /// A collection that cannot change, such as an array, is left as it was: a new collection
        /// of the grid's takes its place, keeping a binding of <see cref="SfDataGrid.SelectedRows"/>. Unless <paramref name="canMoveCurrentRow"/>
        /// is false, the row of the last selected record becomes current, as on a tap.
        /// </summary>
        internal void SelectRecords(IEnumerable? records, bool canMoveCurrentRow = true)
        {
            var grid = DataGrid;
            if (grid == null || isUpdatingSelectedRow)
            {
                return;
            }

            var inView = (grid.View?.Records.Select(record => record.Data) ?? Enumerable.Empty<object>()).ToHashSet(ReferenceEqualityComparer.Instance);
            int count = grid.SelectionMode switch
            {
                DataGridSelectionMode.None => 0,
                DataGridSelectionMode.Single or DataGridSelectionMode.SingleDeselect => 1,
                _ => int.MaxValue,
            };
            var selection = records?.Cast<object>().Where(inView.Contains).Take(count).ToList() ?? new List<object>();
            var selectedRows = SelectedRows;
            if (selectedRows.IsFixedSize || selectedRows.IsReadOnly)
            {
                ((IElementController)grid).SetValueFromRenderer(SfDataGrid.SelectedRowsProperty, selectedRows = new ObservableCollection<object>());
            }

            selectedRows.Clear();
            selection.ForEach(record => selectedRows.Add(record));
            UpdateSelectedRow();
            if (canMoveCurrentRow && selection.Count > 0 && GetRowIndex(selection[^1]) is int rowIndex and >= 0)
            {
                SetCurrentRow(rowIndex);
            }
        }

        /// <summary>
        /// Answers a tap on the select-all check box of the selector column's header: in multiple
        /// and extended mode every record of the view becomes the selection, or the selection is
        /// cleared when every record is selected already.
        /// </summary>
        internal void HandleSelectAllTap()
        {
            var grid = DataGrid;
            if (grid?.View != null && grid.SelectionMode is DataGridSelectionMode.Multiple or DataGridSelectionMode.Extended)
            {
                SelectRecords(grid.AreAllRecordsSelected() ? null : grid.View.Records.Select(record => record.Data), false);
            }
        }

        /// <summary>
        /// Selects in the cell unit: the cell becomes current.
        /// </summary>
        internal void ProcessSelection(RowColumnIndex newRowColumnIndex, SelectionReason reason, bool isRange)
        {
            DataGrid!.CurrentCellManager.RowColumnIndex = newRowColumnIndex;
        }

        /// <summary>
        /// Extends the selection in the row unit, in extended mode: the records from the pressed
        /// row to the row become the selection, and the row becomes current.
        /// </summary>
        internal void ProcessShiftSelection(int rowIndex, int columnIndex, SelectionReason reason)
        {
            var grid = DataGrid;
            if (grid == null)
            {
                return;
            }

            var anchor = pressedRowColumnIndex.IsEmpty ? grid.CurrentCellManager.RowColumnIndex.RowIndex : pressedRowColumnIndex.RowIndex;
            grid.CurrentCellManager.RowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
            if (grid.SelectionMode != DataGridSelectionMode.Extended)
            {
                return;
            }

            var selected = SelectedRows;
            selected.Clear();
            for (int index = Math.Min(anchor, rowIndex); index <= Math.Max(anchor, rowIndex); index++)
            {
                if (grid.GetRecordAtRowIndex(index) is object record)
                {
                    selected.Add(record);
                }
            }

            UpdateSelectedRow();
        }

        /// <summary>
        /// Extends the selection in the cell unit: the cell becomes current.
        /// </summary>
        internal void ProcessShiftSelection(RowColumnIndex newRowColumnIndex, RowColumnIndex previousRowColumnIndex, KeyboardKey key, bool isRange)
        {
            DataGrid!.CurrentCellManager.RowColumnIndex = newRowColumnIndex;
        }

        /// <summary>
        /// Sets the cell a shift selection extends from.
        /// </summary>
        internal void SetPressedIndex(RowColumnIndex currentRowColumnIndex)
        {
            pressedRowColumnIndex = currentRowColumnIndex;
        }

        /// <summary>
        /// Moves to the first row: it becomes current, is selected in single and single deselect
        /// mode, and is scrolled into view at the top.
        /// </summary>
        internal void MoveFirstRowIndex(int rowIndex, int firstNavigatingIndex)
        {
            MoveToRow(firstNavigatingIndex);
            DataGrid?.CurrentCellManager.ScrollToRowIndex(firstNavigatingIndex, false, ScrollToPosition.Start);
        }

        /// <summary>
        /// Moves to the last row: it becomes current, is selected in single and single deselect
        /// mode, and is scrolled into view at the bottom.
        /// </summary>
        internal void MoveLastRowIndex(int rowIndex, int lastNavigatingIndex)
        {
            MoveToRow(lastNavigatingIndex);
            DataGrid?.CurrentCellManager.ScrollToRowIndex(lastNavigatingIndex, false, ScrollToPosition.End);
        }

        /// <summary>
        /// Makes a row below the view current and scrolls it into view at the bottom.
        /// </summary>
        internal void MoveNextRowWithScrolling(int rowIndex)
        {
            SetCurrentRow(rowIndex);
            DataGrid?.CurrentCellManager.ScrollToRowIndex(rowIndex, false, ScrollToPosition.End);
        }

        /// <summary>
        /// Makes a row above the view current and scrolls it into view at the top.
        /// </summary>
        internal void MoveToPreviousRowIndexWithScrolling(int rowIndex)
        {
            SetCurrentRow(rowIndex);
            DataGrid?.CurrentCellManager.ScrollToRowIndex(rowIndex, false, ScrollToPosition.Start);
        }

        /// <summary>
        /// Shows or hides the text of the row that adds a record as the current row reaches it;
        /// the grid shows no such row while <see cref="SfDataGrid.AddNewRowPosition"/> is
        /// <see cref="DataGridAddNewRowPosition.None"/>.
        /// </summary>
        internal void UpdateAddNewRowLabelVisibility(int rowIndex)
        {
            if (DataGrid?.AddNewRowPosition == DataGridAddNewRowPosition.None)
            {
                return;
            }

            DataGrid?.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == rowIndex)?.RowElement.InvalidateDrawable();
        }

        /// <summary>
        /// Releases the controller's hold on the data grid.
        /// </summary>
        public void Dispose()
        {
            DataGrid = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Makes a row current; in single and single deselect mode its record becomes the selection.
        /// </summary>
        private void MoveToRow(int rowIndex)
        {
            var grid = DataGrid;
            if (grid == null)
            {
                return;
            }

            if (grid.SelectionMode is DataGridSelectionMode.Single or DataGridSelectionMode.SingleDeselect)
            {
                ProcessSelection(rowIndex, grid.CurrentCellManager.RowColumnIndex, SelectionReason.KeyPressed, KeyboardKey.None);
                SetPressedIndex(grid.CurrentCellManager.RowColumnIndex);
            }
            else
            {
                SetCurrentRow(rowIndex);
            }
        }

        /// <summary>
        /// Makes a row current, keeping the current column.
        /// </summary>
        private void SetCurrentRow(int rowIndex)
        {
            var manager = DataGrid?.CurrentCellManager;
            if (manager != null)
            {
                manager.RowColumnIndex = new RowColumnIndex(rowIndex, manager.RowColumnIndex.IsEmpty ? DataGrid!.GetFirstColumnIndex() : manager.RowColumnIndex.ColumnIndex);
            }
        }

        /// <summary>
        /// Gets the row line of a record the view shows, or -1 when it does not show it.
        /// </summary>
        internal int GetRowIndex(object record)
        {
            var elements = DataGrid?.View?.GetDisplayElements() ?? Array.Empty<NodeEntry>();
            var index = elements.TakeWhile(element => !(element is RecordEntry entry && ReferenceEquals(entry.Data, record))).Count();
            return index < elements.Count ? GridIndexResolver.ResolveToRowIndex(DataGrid!, index) : -1;
        }

        /// <summary>
        /// Sets <see cref="SfDataGrid.SelectedRow"/> and <see cref="SfDataGrid.SelectedIndex"/> to
        /// the last selected record, and lays the rows out anew, so their check boxes show it.
        /// </summary>
        private void UpdateSelectedRow()
        {
            var grid = DataGrid!;
            var last = SelectedRows.Count > 0 ? SelectedRows[SelectedRows.Count - 1] : null;
            isUpdatingSelectedRow = true;
            grid.SelectedRow = last!;
            grid.SelectedIndex = last == null ? -1 : grid.View!.Records.FindIndex(record => ReferenceEquals(record.Data, last));
            isUpdatingSelectedRow = false;
            grid.VisualContainer.InvalidateForceLayout();
        }

        #endregion
    }

    /// <summary>
    /// Handles the selection of whole rows in <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridRowSelectionController : DataGridSelectionController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridRowSelectionController"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid whose rows the controller selects.</param>
        public DataGridRowSelectionController(SfDataGrid dataGrid)
            : base(dataGrid)
        {
        }

        /// <summary>
        /// Keeps the selection valid after sorting, grouping or a change of the unbound rows;
        /// the selected records stay selected wherever they now stand.
        /// </summary>
        internal void HandleGridOperation(GridOperationHandlerArgs args)
        {
            DataGrid?.RowGenerator.RefreshCellStyles();
        }

        /// <summary>
        /// Drops from the selection the records that left the view; the selected row and index follow.
        /// When the source is reset, as by a new items source, the current cell also follows its
        /// record, or is cleared when the view does not hold it.
        /// </summary>
        internal void HandleCollectionChanged(NotifyCollectionChangedEventArgs e, CollectionChangedReason reason)
        {
            if (reason == CollectionChangedReason.SourceCollectionChanged && e.Action == NotifyCollectionChangedAction.Reset && DataGrid?.CurrentRow is object current)
            {
                var manager = DataGrid.CurrentCellManager;
                var rowIndex = GetRowIndex(current);
                manager.RowColumnIndex = rowIndex < 0 ? RowColumnIndex.Empty : new RowColumnIndex(rowIndex, manager.RowColumnIndex.ColumnIndex);
            }

            SelectRecords(SelectedRows, false);
        }
    }
}
