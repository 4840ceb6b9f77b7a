namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Syncfusion.Maui.Core.Internals;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;
    using KeyEventArgs = Syncfusion.Maui.Core.Internals.KeyEventArgs;

    /// <summary>
    /// Manages the undo and redo history for a <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridUndoRedoController : BindableObject
    {
        #region Bindable Properties

        /// <summary>
        /// The backing store for the <see cref="DataGridUndoRedoController.UndoCount"/> property.
        /// </summary>
        public static readonly BindableProperty UndoCountProperty =
            BindableProperty.Create(
                nameof(UndoCount),
                typeof(int),
                typeof(DataGridUndoRedoController),
                0,
                BindingMode.OneWay);

        /// <summary>
        /// The backing store for the <see cref="DataGridUndoRedoController.RedoCount"/> property.
        /// </summary>
        public static readonly BindableProperty RedoCountProperty =
            BindableProperty.Create(
                nameof(RedoCount),
                typeof(int),
                typeof(DataGridUndoRedoController),
                0,
                BindingMode.OneWay);

        #endregion

        #region Fields

        /// <summary>
        /// In both stacks the top entry is the most recent action. A new edit always empties the
        /// redo stack.
        /// </summary>
        private readonly SfDataGrid _dataGrid;
        private readonly Stack<UndoRedoEntry> _undoStack = new Stack<UndoRedoEntry>();
        private readonly Stack<UndoRedoEntry> _redoStack = new Stack<UndoRedoEntry>();
        private bool _isApplyingUndoRedo;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridUndoRedoController"/> class.
        /// </summary>
        /// <param name="dataGrid">The <see cref="SfDataGrid"/> this controller manages.</param>
        public DataGridUndoRedoController(SfDataGrid dataGrid)
        {
            _dataGrid = dataGrid ?? throw new ArgumentNullException(nameof(dataGrid));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether undo is available.
        /// </summary>
        private bool CanUndo => _undoStack.Count > 0;

        /// <summary>
        /// Gets a value indicating whether redo is available.
        /// </summary>
        private bool CanRedo => _redoStack.Count > 0;

        /// <summary>
        /// Gets a value indicating whether an undo/redo operation is currently being applied.
        /// </summary>
        internal bool IsApplyingUndoRedo => _isApplyingUndoRedo;

        /// <summary>
        /// Gets the number of entries currently in the undo stack.
        /// </summary>
        public int UndoCount
        {
            get => (int)GetValue(UndoCountProperty);
            private set => SetValue(UndoCountProperty, value);
        }

        /// <summary>
        /// Gets the number of entries currently in the redo stack.
        /// </summary>
        public int RedoCount
        {
            get => (int)GetValue(RedoCountProperty);
            private set => SetValue(RedoCountProperty, value);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Records a cell edit operation onto the undo stack.
        /// </summary>
        /// <param name="rowIndex">The visual row index of the edited cell.</param>
        /// <param name="columnIndex">The visual column index of the edited cell.</param>
        /// <param name="rowData">The record whose value was edited.</param>
        /// <param name="column">The data grid column that was edited.</param>
        /// <param name="oldValue">The value before the edit.</param>
        /// <param name="newValue">The value after the edit.</param>
        internal void RecordCellEdit(int rowIndex, int columnIndex, object? rowData, DataGridColumn column, object? oldValue, object? newValue)
        {
            // Edits reported while an undo or redo is writing a value are ignored. This keeps the
            // write-back from adding a new entry and clearing the redo stack.
            if (column == null || _isApplyingUndoRedo)
            {
                return;
            }

            var entry = new UndoRedoEntry
            {
                RowIndex = rowIndex,
                ColumnIndex = columnIndex,
                RowData = rowData,
                Column = column,
                OldValue = oldValue,
                NewValue = newValue,
                Timestamp = DateTime.UtcNow,
            };

            _undoStack.Push(entry);

            // Clear redo stack when a new action is performed.
            _redoStack.Clear();
            RedoCount = _redoStack.Count;

            // Enforce the max limit by trimming oldest entries.
            if (_undoStack.Count > _dataGrid.MaxUndoRedoActions)
            {
                var list = _undoStack.ToList();
                // Stack.ToList lists entries top first, so the newest edits sit at the front and
                // RemoveRange cuts the oldest from the end. For example, with a limit of 3 and
                // entries D, C, B, A (D newest), A is dropped. A limit of 0 empties the stack.
                list.RemoveRange(_dataGrid.MaxUndoRedoActions, list.Count - _dataGrid.MaxUndoRedoActions);
                _undoStack.Clear();
                // Pushing back from the last list item to the first puts the newest entry on top
                // again. In the example, B, C and D are pushed in that order, so D is undone
                // first.
                for (var i = list.Count - 1; i >= 0; i--)
                {
                    _undoStack.Push(list[i]);
                }
            }

            // The bindable counts are set after every stack change so bound UI reflects the
            // current history depth.
            UndoCount = _undoStack.Count;
        }

        /// <summary>
        /// Ends the edit in progress, then performs an undo operation.
        /// </summary>
        [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "The ApplyCellValue method is not trim compatible")]
        public void Undo()
        {
            _dataGrid.EndEdit();
            if (!CanUndo)
            {
                return;
            }

            // Peek rather than Pop, so the stacks are unchanged while the event handler decides
            // whether to cancel.
            var entry = _undoStack.Peek();
            if (entry.Column == null)
            {
                return;
            }

            // Old and new are swapped here because undo takes the cell from the edited value back
            // to the earlier one.
            var args = new DataGridUndoRedoEventArgs
            {
                RowIndex = entry.RowIndex,
                ColumnIndex = entry.ColumnIndex,
                Column = entry.Column,
                OldValue = entry.NewValue,
                NewValue = entry.OldValue,
                Cancel = false,
            };

            _dataGrid.RaiseCellUndoing(args);
            if (args.Cancel)
            {
                // A cancelled undo drops the entry from history completely. It does not move to
                // the redo stack, so it can't be redone.
                _undoStack.Pop();
                UndoCount = _undoStack.Count;
                return;
            }

            // The entry moves to the redo stack before the value is written. It stays there even
            // if ApplyCellValue returns early without changing anything.
            var action = _undoStack.Pop();
            _redoStack.Push(action);
            UndoCount = _undoStack.Count;
            RedoCount = _redoStack.Count;

            _isApplyingUndoRedo = true;
            try
            {
                ApplyCellValue(action.RowData, action.Column, action.OldValue);
            }
            finally
            {
                _isApplyingUndoRedo = false;
            }
        }

        /// <summary>
        /// Ends the edit in progress, then performs a redo operation.
        /// </summary>
        [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "The ApplyCellValue method is not trim compatible")]
        public void Redo()
        {
            _dataGrid.EndEdit();
            if (!CanRedo)
            {
                return;
            }

            var entry = _redoStack.Peek();
            if (entry.Column == null)
            {
                return;
            }

            var args = new DataGridUndoRedoEventArgs
            {
                RowIndex = entry.RowIndex,
                ColumnIndex = entry.ColumnIndex,
                Column = entry.Column,
                OldValue = entry.OldValue,
                NewValue = entry.NewValue,
                Cancel = false,
            };

            _dataGrid.RaiseCellRedoing(args);
            if (args.Cancel)
            {
                // A cancelled redo discards the entry instead of returning it to the undo stack.
                _redoStack.Pop();
                RedoCount = _redoStack.Count;
                return;
            }

            var action = _redoStack.Pop();
            _undoStack.Push(action);
            UndoCount = _undoStack.Count;
            RedoCount = _redoStack.Count;

            _isApplyingUndoRedo = true;
            try
            {
                ApplyCellValue(action.RowData, action.Column, action.NewValue);
            }
            finally
            {
                _isApplyingUndoRedo = false;
            }
        }

        /// <summary>
        /// Clears both undo and redo stacks.
        /// </summary>
        public void ClearHistory()
        {
            _undoStack.Clear();
            UndoCount = 0;

            _redoStack.Clear();
            RedoCount = 0;
        }

        /// <summary>
        /// Clears history when the underlying data source changes.
        /// </summary>
        public void ClearHistoryDueToGridChange()
        {
            // This method only clears the history. It adds nothing beyond ClearHistory.
            ClearHistory();
        }

        /// <summary>
        /// Handles keyboard input for undo and redo shortcuts.
        /// </summary>
        /// <param name="args">The key event args.</param>
        /// <param name="isCtrlKeyPressed">Whether the Ctrl key is pressed.</param>
        /// <param name="isShiftKeyPressed">Whether the Shift key is pressed.</param>
        public void HandleKeyDown(KeyEventArgs? args, bool isCtrlKeyPressed, bool isShiftKeyPressed)
        {
            if (args == null)
            {
                return;
            }

            // The key name is upper-cased so "z" and "Z" both match. The Shift flag does not take
            // part in either shortcut.
            var key = args.Key.ToString().ToUpperInvariant();

            if (isCtrlKeyPressed && key == "Z")
            {
                // The shortcut is marked handled even when the history is empty and nothing gets
                // undone.
                args.Handled = true;
                Undo();
            }
            else if (isCtrlKeyPressed && key == "Y")
            {
                args.Handled = true;
                Redo();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Applies a cell value back to the data item and refreshes the grid UI.
        /// </summary>
        /// <param name="rowData">The record whose value was edited, wherever its row now is.</param>
        /// <param name="column">The data grid column.</param>
        /// <param name="newValue">The value to apply.</param>
        [RequiresUnreferencedCode("The ApplyCellValue method is not trim compatible")]
        private void ApplyCellValue(object? rowData, DataGridColumn column, object? newValue)
        {
            if (rowData == null)
            {
                return;
            }

            var propertyName = column.MappingName;
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            // Handle DataTable specially via the property access provider.
            if (_dataGrid.IsDataTable && _dataGrid.View != null)
            {
                // After the provider write, the reflection path below still runs on the same row
                // object.
                _dataGrid.View.GetPropertyAccessProvider().SetValue(rowData, propertyName, newValue);
            }

            var propertyInfo = rowData.GetType().GetProperty(propertyName);
            if (propertyInfo != null && propertyInfo.CanWrite)
            {
                var valueToSet = newValue;
                // A value whose type doesn't fit the property goes through Convert.ChangeType.
                // That call throws when no conversion exists, for example a non-numeric string to
                // int. A null value is passed on as is.
                if (newValue != null && !propertyInfo.PropertyType.IsAssignableFrom(newValue.GetType()))
                {
                    valueToSet = Convert.ChangeType(newValue, propertyInfo.PropertyType);
                }

                propertyInfo.SetValue(rowData, valueToSet);
            }

            // Refresh the matching cells of the affected row.
            _dataGrid.RowGenerator.Items?
            .ForEach(item =>
            {
                // Header rows are skipped. Rows are matched to the edited record by reference.
                if (item.RowRegion != RowRegion.Header && item.RowData == rowData)
                {
                    item.VisibleColumns.ForEach(dataColumn =>
                    {
                        if (dataColumn != null &&
                            dataColumn.DataGridColumn != null &&
                            dataColumn.DataGridColumn.MappingName == propertyName)
                        {
                            // Only cells bound to the edited property are redrawn, and only in
                            // rows currently generated.
                            dataColumn.UpdateColumn(item.RowData!, true);

                            // The cell is validated again only when validation is enabled, so an
                            // undo into an invalid value shows as invalid.
                            if (_dataGrid.ValidationHelper != null &&
                                _dataGrid.DataGridValidationMode != DataGridValidationMode.None &&
                                dataColumn.DataRow != null &&
                                dataColumn.DataRow.RowData != null)
                            {
                                dataColumn.IsValid = _dataGrid.ValidationHelper.ValidateColumn(
                                    dataColumn.DataRow.RowData,
                                    dataColumn.DataGridColumn.MappingName,
                                    dataColumn.ColumnElement,
                                    new RowColumnIndex(dataColumn.RowIndex, dataColumn.ColumnIndex));
                            }
                        }
                    });
                }
            });
        }

        #endregion
    }
}
