using Microsoft.Maui.Graphics;
using Syncfusion.Maui.GridCommon.ScrollAxis;
#if WINDOWS
using Microsoft.Maui.Platform;
using Keyboard = Syncfusion.Maui.Core.Internals.KeyboardKey;
using Syncfusion.Maui.DataGrid.Platforms.Windows.Controls;
#endif
using Syncfusion.Maui.Core.Internals;
using static Syncfusion.Maui.DataGrid.Helper.SfDataGridHelpers;
#if ANDROID || IOS
using Syncfusion.Maui.DataGrid.Platforms;
#endif
using Syncfusion.Maui.DataGrid.Helper;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// An abstract selection controller class that handles the selection of cell and row in <see cref="SfDataGrid"/>.
    /// </summary>
    public abstract partial class DataGridSelectionController : IDisposable
    {
        /// <summary>
        /// Processes the pageup key.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="firstNavigatingIndex">First navigating index.</param>
        /// <param name="isCtrlKeyPressed">if set to <c>true</c> [is control key pressed].</param>
        /// <param name="keyCode">The key code.</param>
        internal void ProcessPageUpKey(int rowIndex, int firstNavigatingIndex, bool isCtrlKeyPressed, KeyboardKey keyCode = KeyboardKey.A)
        {
            if (this.DataGrid is not null && this.DataGrid.CurrentCellManager.DataColumn is not null && this.DataGrid.View is not null)
            {
                if ((this.DataGrid.CurrentCellManager.HasCurrentCell && (this.DataGrid.CurrentCellManager.DataColumn.IsEditing ||
                     this.DataGrid.CurrentCellManager.DataColumn.Renderer is DataGridCheckBoxCellRenderer))
                     || (this.DataGrid.HasView && (this.DataGrid.View.IsEditingItem
                     || (this.DataGrid.ValidationHelper is not null && !this.DataGrid.ValidationHelper.IsRowValidated))))
                {
                    if (!this.DataGrid.CurrentCellManager.CheckValidationAndEndEdit(true))
                        return;
                }

                rowIndex = this.DataGrid.GetPreviousPageIndex();

                if (rowIndex <= this.DataGrid.GetFirstRowIndex() && rowIndex == this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex)
                {
                    return;
                }
            }

            if (isCtrlKeyPressed && this.DataGrid?.SelectionMode != DataGridSelectionMode.Extended)
            {
                this.MoveFirstRowIndex(rowIndex, firstNavigatingIndex);
                return;
            }

            if ((isShiftKeyPressed || isCtrlKeyPressed) && this.DataGrid?.SelectionMode == DataGridSelectionMode.Extended && this.DataGrid.SelectionMode != DataGridSelectionMode.Multiple)
            {
                rowIndex = this.DataGrid.GetPreviousPageIndex();
                if (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Cell || this.DataGrid.SelectionUnit == DataGridSelectionUnit.Any)
                {
                    if ((isShiftKeyPressed || isCtrlKeyPressed) && this.DataGrid.FilterRowPosition == DataGridFilterRowPosition.None)
                    {
                        rowIndex = this.DataGrid.GetFirstRowIndex();
                    }

                    this.rowColumnIndex = new RowColumnIndex(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex);
                    if (isShiftKeyPressed)
                    {
                        ProcessShiftSelection(this.rowColumnIndex, this.DataGrid.CurrentCellManager.RowColumnIndex, keyCode, false);
                    }
                    else
                    {
                        ProcessSelection(this.rowColumnIndex, SelectionReason.KeyPressed, false);
                        SetPressedIndex(this.rowColumnIndex);
                    }
                }
                else
                {
                    if ((isShiftKeyPressed || isCtrlKeyPressed) && this.DataGrid.FilterRowPosition == DataGridFilterRowPosition.None)
                    {
                        rowIndex = this.DataGrid.GetFirstRowIndex();
                    }

                    if (isShiftKeyPressed && this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                    {
                        ProcessShiftSelection(rowIndex,  this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex, SelectionReason.KeyPressed);
                    }
                    else
                    {
                        ProcessSelection(rowIndex,  this.DataGrid.CurrentCellManager.RowColumnIndex, SelectionReason.KeyPressed);
                    }
                }

                this.DataGrid.CurrentCellManager.ScrollToRowIndex(rowIndex, false, ScrollToPosition.Start);

                if (isShiftKeyPressed && !this.DataGrid.IsInDetailsViewIndex(rowIndex) && this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                {
                    this.lastPressedKey = KeyboardKey.Up;
                }
                else
                {
                    this.lastPressedKey = KeyboardKey.A;
                    SetPressedIndex(new RowColumnIndex(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex));
                }
            }
            else
            {
                rowIndex = this.DataGrid.GetPreviousPageIndex();
                if (rowIndex < 0)
                {
                    return;
                }
                if (this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex == firstNavigatingIndex && this.DataGrid.SelectionMode == DataGridSelectionMode.SingleDeselect)
                    return;

                if (this.DataGrid.SelectionMode == DataGridSelectionMode.None || this.DataGrid.SelectionMode == DataGridSelectionMode.SingleDeselect)
                {
                    this.UpdateAddNewRowLabelVisibility(rowIndex);
                    if (rowIndex > this.DataGrid.HeaderLineCount)
                    {
                        this.DataGrid.CurrentCellManager.ScrollToRowIndex(rowIndex, false, ScrollToPosition.Start);
                        this.DataGrid.CurrentCellManager.HandleKeyNavigation("PageUp", new RowColumnIndex(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex), true);
                    }
                    else
                    {
                        this.DataGrid.CurrentCellManager.ScrollToRowIndex(this.DataGrid.HeaderLineCount, false, ScrollToPosition.Start);
                        this.DataGrid.CurrentCellManager.HandleKeyNavigation("PageUp", new RowColumnIndex(this.DataGrid.HeaderLineCount, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex), true);
                    }
                }
                else
                {
                    if (this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                    {
                        if (this.DataGrid.FilterRowPosition == DataGridFilterRowPosition.None)
                        {
                            rowIndex = this.DataGrid.GetFirstRowIndex();
                        }

                        this.rowColumnIndex = new RowColumnIndex(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex);
                        if (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Row)
                        {
                            ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                        }
                        else
                        {
                            ProcessSelection(rowColumnIndex, SelectionReason.KeyPressed, false);
                        }
                        SetPressedIndex(rowColumnIndex);
                    }

                    this.DataGrid.CurrentCellManager.ScrollToRowIndex(rowIndex, false, ScrollToPosition.Start);
                    this.DataGrid.CurrentCellManager.HandleKeyNavigation("PageUp", new RowColumnIndex(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex), true);
                }
            }
        }

        /// <summary>
        /// Processes the home key.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="columnIndex">Index of the column.</param>
        /// <param name="firstNavigatingIndex">First navigating index.</param>
        /// <param name="isCtrlKeyPressed">if set to <c>true</c> [is control key pressed].</param>
        /// <param name="keyCode">The key code.</param>
        internal void ProcessHomeKey(int rowIndex, int columnIndex, int firstNavigatingIndex,  bool isCtrlKeyPressed, KeyboardKey keyCode = KeyboardKey.A)
        {
            if (this.DataGrid is not null && this.DataGrid.NavigationMode == DataGridNavigationMode.Cell &&
                ((rowIndex == this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex && !this.DataGrid.CurrentCellManager.RaiseValidationAndEndEdit(false))
                || (rowIndex != this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex && !this.DataGrid.CurrentCellManager.CheckValidationAndEndEdit())))
            {
                return;
            }

            if ((isCtrlKeyPressed || isShiftKeyPressed))
            {
                if (this.DataGrid?.NavigationMode == DataGridNavigationMode.Cell)
                {
                    columnIndex = this.DataGrid.GetFirstColumnIndex();
                    rowIndex = isCtrlKeyPressed && firstNavigatingIndex > 0 && this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex > firstNavigatingIndex ? firstNavigatingIndex : this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex;
                    this.UpdateAddNewRowLabelVisibility(rowIndex);

                    RowColumnIndex rowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);

                    if ((this.DataGrid?.AddNewRowPosition is DataGridAddNewRowPosition.Top or DataGridAddNewRowPosition.FixedTop) && this.DataGrid?.SelectionMode != DataGridSelectionMode.Extended)
                    {
                        rowIndex--;
                        this.DataGrid?.CurrentCellManager.ScrollToRowColumnIndex(rowIndex, columnIndex - this.DataGrid.View.GroupDescriptions.Count, false, ScrollToPosition.Start, ScrollToPosition.Start);
                    }
                    else if (isCtrlKeyPressed)
                    {
                         this.DataGrid?.CurrentCellManager.ScrollToRowColumnIndex(rowIndex, columnIndex - this.DataGrid.View.GroupDescriptions.Count, false, ScrollToPosition.Start, ScrollToPosition.Start);
                    }

                    if (this.DataGrid?.SelectionMode != DataGridSelectionMode.Multiple && this.DataGrid?.CurrentCellManager.RowColumnIndex.RowIndex == firstNavigatingIndex &&
                        this.DataGrid.SelectionMode == DataGridSelectionMode.SingleDeselect)
                        return;

                    if (this.DataGrid?.SelectionMode == DataGridSelectionMode.Extended)
                    {
                        var oldRowColumnIndex = this.DataGrid.CurrentCellManager.RowColumnIndex;
                        var isCurrentRow = false;

                        if (this.DataGrid.FilterRowPosition == DataGridFilterRowPosition.None)
                        {
                            if (isShiftKeyPressed && !isCtrlKeyPressed)
                            {
                                rowIndex = rowColumnIndex.RowIndex;
                            }
                            else
                            {
                                rowIndex = this.DataGrid.GetFirstRowIndex();
                            }

                            columnIndex = this.DataGrid.GetFirstColumnIndex();
                            rowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
                        }

                        if (isShiftKeyPressed && (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Cell || this.DataGrid.SelectionUnit == DataGridSelectionUnit.Any))
                        {
                            ProcessShiftSelection(new RowColumnIndex(rowIndex, columnIndex), oldRowColumnIndex, keyCode, false);
                        }
                        else if (rowIndex != oldRowColumnIndex.RowIndex || this.SelectedRows.Count > 1)
                        {
                            if (isShiftKeyPressed && (isCtrlKeyPressed || isCurrentRow))
                            {
                                ProcessShiftSelection(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex,  SelectionReason.KeyPressed);
                            }
                            else
                            {
                                if (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Row)
                                {
                                    ProcessSelection(rowIndex, oldRowColumnIndex, SelectionReason.KeyPressed, keyCode);
                                }
                                else
                                {
                                    ProcessSelection(new RowColumnIndex(rowIndex, columnIndex), SelectionReason.KeyPressed, false);
                                }

                                MoveNextRowWithScrolling(firstNavigatingIndex);
                            }
                        }

                        this.DataGrid.CurrentCellManager.ScrollToRowIndex(rowIndex, false, ScrollToPosition.Start);
                        this.DataGrid.CurrentCellManager.ScrollInViewFromLeft(columnIndex);
                        if (isShiftKeyPressed && !this.DataGrid.IsInDetailsViewIndex(rowIndex) && this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                        {
                            this.lastPressedKey = KeyboardKey.Up;
                        }
                        else
                        {
                            this.lastPressedKey = KeyboardKey.A;
                            SetPressedIndex(new RowColumnIndex(rowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex));
                        }
                    }
                    this.DataGrid?.CurrentCellManager.HandleKeyNavigation("Home", rowColumnIndex, true);
                }
                else
                {
                    this.UpdateAddNewRowLabelVisibility(firstNavigatingIndex);
                    if (this.DataGrid?.SelectionMode == DataGridSelectionMode.Extended)
                    {
                        var rowColumnIndex = new RowColumnIndex(firstNavigatingIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex);

                        if (isCtrlKeyPressed && isShiftKeyPressed)
                        {
                            ProcessShiftSelection(rowColumnIndex.RowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex, SelectionReason.KeyPressed);
                        }
                        else
                        {
                            ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                        }

                        MoveToPreviousRowIndexWithScrolling(rowColumnIndex.RowIndex);
                    }
                    else
                    {
                       this.MoveFirstRowIndex(rowIndex, firstNavigatingIndex);
                    }
                }
            }
            else if (this.DataGrid?.NavigationMode == DataGridNavigationMode.Row)
            {
                if (this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                {
                    var rowColumnIndex = new RowColumnIndex(firstNavigatingIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex);
                    ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                    MoveToPreviousRowIndexWithScrolling(rowColumnIndex.RowIndex);
                }
                else
                {
                    this.MoveFirstRowIndex(rowIndex, firstNavigatingIndex);
                }
            }
            else
            {
                columnIndex = this.DataGrid.GetFirstColumnIndex();
                if (columnIndex == this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex)
                {
                    return;
                }

                var rowColumnIndex = new RowColumnIndex(this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex, columnIndex);

                if (this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                {
                    if (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Row)
                    {
                        ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                    }
                    else
                    {
                        ProcessSelection(rowColumnIndex, SelectionReason.KeyPressed, false);
                    }
                }

                this.DataGrid.CurrentCellManager.ScrollToRowColumnIndex(-1, columnIndex - this.DataGrid.View.GroupDescriptions.Count, false, ScrollToPosition.Start, ScrollToPosition.Start);
                this.DataGrid.CurrentCellManager.HandleKeyNavigation("Home", rowColumnIndex, true);
            }
        }

        /// <summary>
        /// Processes the end key.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="columnIndex">Index of the column.</param>
        /// <param name="lastNavigatingIndex">Last navigating index.</param>
        /// <param name="isCtrlKeyPressed">if set to <c>true</c> [is control key pressed].</param>
        /// <param name="keyCode">The key code.</param>
        internal void ProcessEndKey(int rowIndex, int columnIndex, int lastNavigatingIndex,  bool isCtrlKeyPressed, KeyboardKey keyCode = KeyboardKey.A)
        {
            if (this.DataGrid is not null && this.DataGrid.NavigationMode == DataGridNavigationMode.Cell &&
               ((rowIndex == this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex && !this.DataGrid.CurrentCellManager.RaiseValidationAndEndEdit(false))
                || (rowIndex != this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex && !this.DataGrid.CurrentCellManager.CheckValidationAndEndEdit())))
            {
                return;
            }

            if ((isCtrlKeyPressed || isShiftKeyPressed))
            {
                if (this.DataGrid.NavigationMode == DataGridNavigationMode.Cell)
                {
                    columnIndex = this.DataGrid.GetLastColumnIndex();
                    if (this.DataGrid.AddNewRowPosition == DataGridAddNewRowPosition.Bottom && this.DataGrid.UnboundRows.FooterUnboundRowCount == 0)
                    {
                        lastNavigatingIndex = lastNavigatingIndex - 1;
                    }

                    rowIndex = isCtrlKeyPressed && lastNavigatingIndex > 0 && this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex < lastNavigatingIndex ? lastNavigatingIndex : this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex;

                    this.UpdateAddNewRowLabelVisibility(rowIndex);

                    RowColumnIndex rowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);

                    if (isCtrlKeyPressed)
                    {
                        this.DataGrid?.CurrentCellManager.ScrollToRowColumnIndex(rowIndex, columnIndex - this.DataGrid.View.GroupDescriptions.Count, false, ScrollToPosition.Start, ScrollToPosition.Start);
                    }

                    if (this.DataGrid?.SelectionMode != DataGridSelectionMode.Multiple && this.DataGrid?.CurrentCellManager.RowColumnIndex.RowIndex == lastNavigatingIndex &&
                         this.DataGrid.SelectionMode == DataGridSelectionMode.SingleDeselect)
                        return;
                    if (this.DataGrid?.SelectionMode == DataGridSelectionMode.Extended)
                    {
                        var oldRowColumnIndex = this.DataGrid.CurrentCellManager.RowColumnIndex;
                        var isCurrentRow = false;

                        if (isShiftKeyPressed && (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Cell || this.DataGrid.SelectionUnit == DataGridSelectionUnit.Any))
                        {
                            ProcessShiftSelection(new RowColumnIndex(rowIndex, columnIndex), oldRowColumnIndex, keyCode, false);
                        }
                        else if (isShiftKeyPressed && (isCtrlKeyPressed || isCurrentRow))
                        {
                            ProcessShiftSelection(rowIndex, columnIndex, SelectionReason.KeyPressed);
                        }
                        else if (rowIndex != oldRowColumnIndex.RowIndex || this.SelectedRows.Count > 1)
                        {
                            if (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Row)
                            {
                                ProcessSelection(rowIndex, oldRowColumnIndex, SelectionReason.KeyPressed, keyCode);
                            }
                            else
                            {
                                ProcessSelection(new RowColumnIndex(rowIndex, columnIndex), SelectionReason.KeyPressed, false);
                            }
                        }

                        if (isCtrlKeyPressed)
                        {
                            this.MoveLastRowIndex(rowIndex, lastNavigatingIndex);
                        }

                        this.DataGrid.CurrentCellManager.ScrollInViewFromRight(columnIndex);
                        if (isShiftKeyPressed && !this.DataGrid.IsInDetailsViewIndex(rowIndex) && this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                        {
                            this.lastPressedKey = KeyboardKey.Down;
                        }
                        else
                        {
                            this.lastPressedKey = KeyboardKey.A;
                            SetPressedIndex(new RowColumnIndex(rowIndex, columnIndex));
                        }
                    }
                    this.DataGrid?.CurrentCellManager.HandleKeyNavigation("End", rowColumnIndex, true);
                }
                else
                {
                    this.UpdateAddNewRowLabelVisibility(lastNavigatingIndex);

                    if (this.DataGrid?.SelectionMode == DataGridSelectionMode.Extended)
                    {
                        var rowColumnIndex = new RowColumnIndex(lastNavigatingIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex);

                        if (isCtrlKeyPressed && isShiftKeyPressed)
                        {
                            ProcessShiftSelection(rowColumnIndex.RowIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex, SelectionReason.KeyPressed);
                        }
                        else
                        {
                            ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                        }

                        MoveNextRowWithScrolling(rowColumnIndex.RowIndex);
                    }
                    else
                    {
                        this.MoveLastRowIndex(rowIndex, lastNavigatingIndex);
                    }
                }
            }
            else if (this.DataGrid.NavigationMode == DataGridNavigationMode.Row)
            {
                if (this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                {
                    var rowColumnIndex = new RowColumnIndex(lastNavigatingIndex, this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex);
                    ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                    MoveNextRowWithScrolling(rowColumnIndex.RowIndex);
                }
                else
                {
                    this.MoveLastRowIndex(rowIndex, lastNavigatingIndex);
                }
            }
            else
            {
                columnIndex = this.DataGrid.GetLastColumnIndex();
                if (columnIndex == this.DataGrid.CurrentCellManager.RowColumnIndex.ColumnIndex)
                {
                    return;
                }

                var rowColumnIndex = new RowColumnIndex(this.DataGrid.CurrentCellManager.RowColumnIndex.RowIndex, columnIndex);

                if (this.DataGrid.SelectionMode == DataGridSelectionMode.Extended)
                {
                    if (this.DataGrid.SelectionUnit == DataGridSelectionUnit.Row)
                    {
                        ProcessSelection(rowColumnIndex.RowIndex, rowColumnIndex, SelectionReason.KeyPressed, keyCode);
                    }
                    else
                    {
                        ProcessSelection(rowColumnIndex, SelectionReason.KeyPressed, false);
                    }
                }
                this.DataGrid.CurrentCellManager.ScrollInViewFromRight(columnIndex);
                this.DataGrid.CurrentCellManager.HandleKeyNavigation("End", rowColumnIndex, true);
            }
        }
    }
}
