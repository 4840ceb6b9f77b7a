using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid.Helper;
using Syncfusion.Maui.GridCommon.ScrollAxis;
using Microsoft.Maui.Devices;
using System;
using System.Linq;
#if WINDOWS
using Microsoft.UI.Xaml;
#endif
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents the row resizing controller which is used to handle pointer events for row resizing.
    /// </summary>
    internal class DataGridRowResizingController
    {
        #region Fields
        private const double MinimumRowHeight = 10;

        private SfDataGrid? _dataGrid;

        private VisibleLineInfo? _resizingLine;

        private double _resizeStartHeight;

        private double _resizeStartIndicatorY;
        
        private int _resizingRowIndex;

        private readonly double _hitTestPrecision = 10;

        internal bool IsResizeBegin = false;
        
        bool _isResizing = false;

        object? _rowData;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridRowResizingController"/> class.
        /// </summary>
        public DataGridRowResizingController(SfDataGrid dataGrid)
        {
            _dataGrid = dataGrid ?? throw new ArgumentNullException(nameof(dataGrid));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the pointer events for row header cells to enable row resizing.
        /// </summary>
        /// <param name="e">The pointer event args.</param>
        /// <param name="dataGridCell">The data grid cell under the pointer.</param>
        internal void OnTouch(PointerEventArgs e, DataGridCell? dataGridCell)
        {
            if (_dataGrid == null || !_dataGrid.ShowRowHeader)
                return;

            // Only process row header cells
            if (dataGridCell == null || dataGridCell.DataColumn?.CellType != CellType.RowHeaderCell)
                return;

            // Header and stacked header rows have row header cells too, but they are never
            // resized.
            if (dataGridCell?.DataColumn?.DataRow?.RowType == RowType.HeaderRow ||
                dataGridCell?.DataColumn?.DataRow?.RowType == RowType.StackedHeaderRow)
                return;

            switch (e.Action)
            {
                case PointerActions.Moved or PointerActions.Entered:
                    HandlePointerMoved(e, dataGridCell!);
                    break;

                case PointerActions.Released:
                    OnPointerReleased();
                    break;

                case PointerActions.Exited:
                    // Always restores the arrow cursor when the pointer leaves a row header cell.
                    ChangeCursor(false);
                    break;
            }
        }

        /// <summary>
        /// Handles the pointer moved event, changing cursor when near resize boundaries.
        /// </summary>
        /// <param name="e">The pointer event args.</param>
        /// <param name="dataGridCell">The data grid cell under the pointer.</param>
        private void HandlePointerMoved(PointerEventArgs e, DataGridCell dataGridCell)
        {
            // Don't show resize cursor if already resizing
            if (IsResizeBegin || _isResizing)
                return;

            if (_dataGrid?.AllowResizingRows != true)
                return;

            if (dataGridCell?.DataColumn?.DataRow?.RowType == RowType.HeaderRow ||
                dataGridCell?.DataColumn?.DataRow?.RowType == RowType.StackedHeaderRow)
            {
                ChangeCursor(false);
                return;
            }

            // Check if pointer is near the bottom edge of the row (for resizing)
            var position = e!.GetPosition(dataGridCell?.Parent);

            if (position.HasValue)
            {
                bool isNearResizeEdge = IsPointerNearRowResizeEdge(position.Value.Y, dataGridCell!);

                if (isNearResizeEdge)
                {
                    ChangeCursor(true);
                }
                else
                {
                    ChangeCursor(false);
                }
            }
        }

        /// <summary>
        /// Begins a row resizing operation.
        /// </summary>
        /// <param name="line">The visible line info to resize.</param>
        /// <param name="dataGridCell">The data grid cell being resized.</param>
        private void BeginRowResizing(VisibleLineInfo line, DataGridCell dataGridCell)
        {
            if (_dataGrid == null)
                return;

            // Ensure the cursor reverts to normal when resizing starts
            ChangeCursor(false);

            _resizingLine = line;
            _resizeStartHeight = line.Size;

            // Calculate the initial Y position of the resizing indicator
            _resizeStartIndicatorY = line.ClippedCorner + _dataGrid.Padding.Top;

            // Account for group drop area and search view if present
            if (_dataGrid.AllowGrouping)
                _resizeStartIndicatorY += _dataGrid.GroupDropAreaHeight;

            if (_dataGrid.AllowSearching && _dataGrid.searchView != null)
                _resizeStartIndicatorY += _dataGrid.searchView.Height;

            // This flag is set before the Starting event, so a cancel in the handler still goes
            // through the full ResetState path.
            IsResizeBegin = true;
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                SetScrollerEnabled(false);
            }

            _rowData = dataGridCell?.DataColumn?.RowData;
            // Validate resizing with event
            var eventArgs = new DataGridRowResizingEventArgs()
            {
                RowIndex = _resizingLine.LineIndex,
                NewValue = _resizeStartHeight,
                ResizingState = DataGridProgressState.Starting,
                RowData = _rowData
            };

            // A handler can cancel at Starting. ResetState then clears IsResizeBegin and the
            // indicator flag, so later pan and release events are ignored.
            var cancel = _dataGrid.RaiseRowResizingEvent(eventArgs);
            if (cancel)
            {
                ResetState();
                return;
            }

            // Show resizing indicator
            _dataGrid.RowResizingIndicatorPosition = _resizeStartIndicatorY;
            _dataGrid.CanDrawRowResizingIndicator = true;

            // Hide any open tooltips
            _dataGrid.HideToolTip();
        }

        /// <summary>
        /// Handles pointer release to end row resizing.
        /// </summary>
        private void OnPointerReleased()
        {
            // Hides any indicator left visible when a release arrives with no resize in progress.
            if (!IsResizeBegin && !_isResizing && _dataGrid != null)
            {
                _dataGrid.CanDrawRowResizingIndicator = false;
            }

            // Release ends the resize for both mouse and long-press completion; EndRowResizing
            // always finishes with ResetState.
            if (IsResizeBegin || _isResizing)
            {
                EndRowResizing();
            }
        }

        /// <summary>
        /// Handles pan updated events to track resizing position.
        /// </summary>
        /// <param name="e">The pan updated event args.</param>
        internal void OnPan(object sender, PanUpdatedEventArgs e)
        {
            if (!IsResizeBegin && !_isResizing)
                return;

            // Pan events are ignored until the Starting event has passed and the indicator is
            // shown, which also stops pans after a cancel.
            if (_dataGrid?.CanDrawRowResizingIndicator != true)
                return;

            switch (e.StatusType)
            {
                case GestureStatus.Running:
                    OnResizing(e);
                    break;

                // A cancelled pan ends the resize the same way as a completed one. It still raises
                // Completed and may apply the height.
                case GestureStatus.Completed or GestureStatus.Canceled:
                    EndRowResizing();
                    break;
            }
        }

        /// <summary>
        /// Handles long press on row header to initiate row resizing.
        /// </summary>
        /// <param name="status">The gesture status.</param>
        /// <param name="position">The pointer position.</param>
        /// <param name="dataGridCell">The data grid cell under the pointer.</param>
        internal void OnLongPress(GestureStatus status, Point? position, DataGridCell? dataGridCell)
        {
            if (_dataGrid == null || !_dataGrid.ShowRowHeader)
                return;

            // Only process row header cells
            if (dataGridCell == null || dataGridCell.DataColumn?.CellType != CellType.RowHeaderCell)
                return;

            if (dataGridCell?.DataColumn?.DataRow?.RowType == RowType.HeaderRow ||
                dataGridCell?.DataColumn?.DataRow?.RowType == RowType.StackedHeaderRow)
                return;

            // An open swipe view takes priority, so a long press on a swiped row never starts a
            // resize.
            if (_dataGrid.AllowSwiping && _dataGrid.SwipingController is not null && _dataGrid.SwipingController.IsSwipeViewInView())
            {
                return;
            }

            switch (status)
            {
                case GestureStatus.Started:
                    OnPointerLongPressed(position, dataGridCell!);
                    break;

                case GestureStatus.Completed:
                    OnPointerReleased();
                    break;
            }
        }

        /// <summary>
        /// Handles pointer long pressed event to initiate row resizing.
        /// </summary>
        /// <param name="position">The pointer position.</param>
        /// <param name="dataGridCell">The data grid cell being resized.</param>
        private void OnPointerLongPressed(Point? position, DataGridCell dataGridCell)
        {
            // Ignore if already resizing
            if (IsResizeBegin || _isResizing)
                return;

            if (_dataGrid == null)
                return;

            if (_dataGrid.AllowResizingRows != true)
                return;

            if (!position.HasValue || dataGridCell?.DataColumn == null)
                return;

            // Get the current visible line at the row index
            var line = _dataGrid.VisualContainer?.ScrollRows.GetVisibleLineAtLineIndex(dataGridCell.DataColumn.RowIndex);

            if (line == null)
                return;

            TelemetryHelper.LogTelemetry(this, typeof(DataGridRowResizingController), TelemetryComponentName.Resizing, true, "Resizing", "GridSDK");

            // Calculate relative Y position accounting for padding
            double relativeY = position.Value.Y - _dataGrid.Padding.Top;

            // Check if pointer is at the bottom edge of the row (resizing current row)
            if (Math.Abs(line.Size - relativeY) <= _hitTestPrecision)
            {
                // Resize the current row
                _resizingRowIndex = line.LineIndex;
                BeginRowResizing(line, dataGridCell);
            }
            // Check if pointer is at the top edge of the row (resizing previous row)
            else if (relativeY <= _hitTestPrecision)
            {
                var dataColumn = SfDataGridHelpers.GetDataColumnBase(_dataGrid, new RowColumnIndex(dataGridCell.DataColumn.RowIndex - 1, dataGridCell.DataColumn.ColumnIndex));

                if (dataColumn?.DataRow?.RowType == RowType.HeaderRow
                    || dataColumn?.DataRow?.RowType == RowType.StackedHeaderRow)
                    return;

                var previousRowLine = _dataGrid.VisualContainer?.ScrollRows?.GetVisibleLineAtLineIndex(dataGridCell.DataColumn.RowIndex - 1);

                if (previousRowLine != null)
                {
                    // Resize the previous row
                    _resizingRowIndex = previousRowLine.LineIndex;
                    BeginRowResizing(previousRowLine, dataColumn?.ColumnElement!);
                }
            }
        }
        
        /// <summary>
        /// Handles the pan update events and change the row size.
        /// </summary>
        /// <param name="e">The pan updated event.</param>
        private void OnResizing(PanUpdatedEventArgs e)
        {
            if (_dataGrid == null || _resizingLine == null)
                return;

            _isResizing = true;

            // The visible line is looked up again on every pan update because the stored line can
            // go stale as rows are re-laid out; if the row has scrolled out of view, this update
            // is skipped without cancelling the resize, and the stored line is kept for the end.
            var line = _dataGrid.VisualContainer?.ScrollRows?.GetVisibleLineAtLineIndex(_resizingRowIndex);

            if (line == null)
                return;

            _resizingLine = line;

            // Calculate the minimum allowed total Y (most negative value for minimum height)
            double minAllowedTotalY = -(_resizeStartHeight - MinimumRowHeight);

            // Clamp the total Y movement to minimum height constraint
            double constrainedTotalY = Math.Max(e.TotalY, minAllowedTotalY);

            // Apply the constrained movement to the original height
            double newHeight = _resizeStartHeight + constrainedTotalY;

            // Raise resizing event to let the user modify the value
            var eventArgs = new DataGridRowResizingEventArgs()
            {
                RowIndex = _resizingLine.LineIndex,
                NewValue = newHeight,
                ResizingState = DataGridProgressState.Progressing,
                RowData = _rowData
            };

            var cancel = _dataGrid.RaiseRowResizingEvent(eventArgs);
           
            // Cancelling mid-drag drops the whole operation. In OnMoved mode, heights already
            // applied by earlier updates are kept.
            if (cancel)
            {
                ResetState();
                return;
            }

            // Update row height if resizing mode is immediate
            if (_dataGrid.RowResizingMode == DataGridRowResizeMode.OnMoved)
            {
                _dataGrid.RowGenerator?.SetRowHeight(_resizingRowIndex, newHeight);
                _dataGrid.VisualContainer?.InvalidateMeasure();
            }

            // Update indicator position using the constrained total Y
            _dataGrid.RowResizingIndicatorPosition = _resizeStartIndicatorY + constrainedTotalY;
        }

        /// <summary>
        /// Ends row resizing operation and applies the new size if necessary.
        /// </summary>
        private void EndRowResizing()
        {
            if (_dataGrid == null || _resizingLine == null)
                return;

            // A long press that is released without any pan update only resets state. No Completed
            // event is raised and no height is applied.
            if (_isResizing)
            {
                // The final height is rebuilt from the indicator's offset rather than from the
                // last pan delta. For example, a start height of 40 and an indicator 15 below its
                // start gives 55.
                var heightChanged = _dataGrid.RowResizingIndicatorPosition - _resizeStartIndicatorY;
                // This clamp repeats the minimum from the pan step, so the height never falls
                // below 10 even if the indicator position is changed elsewhere.
                double newHeight = Math.Max(MinimumRowHeight, _resizeStartHeight + heightChanged);
                int rowIndex = _resizingLine.LineIndex;

                // Raise resizing event to let the user modify the value
                var eventArgs = new DataGridRowResizingEventArgs()
                {
                    RowIndex = rowIndex,
                    NewValue = newHeight,
                    ResizingState = DataGridProgressState.Completed,
                    RowData = _rowData
                };

                var cancel =  _dataGrid.RaiseRowResizingEvent(eventArgs);
                if (cancel)
                {
                    ResetState();
                    return;
                }  

                // In OnTouchUp mode this is the only point where the row height changes; OnMoved
                // has already applied it during the drag.
                if (_dataGrid.RowResizingMode == DataGridRowResizeMode.OnTouchUp)
                {
                    _dataGrid.RowGenerator?.SetRowHeight(rowIndex, newHeight);
                    _dataGrid.VisualContainer?.InvalidateMeasure();
                }
            }
            ResetState();
        }

        /// <summary>
        /// Resets the resizing state variables.
        /// </summary>
        private void ResetState()
        {
            // Every end path, whether completed, cancelled at any stage or an empty press, clears
            // all state so the next gesture starts fresh.
            IsResizeBegin = false;
            _isResizing = false;
            _resizeStartHeight = 0;
            _resizeStartIndicatorY = 0;
            _resizingLine = null;
            _resizingRowIndex = 0;
            _rowData = null;

            if (_dataGrid != null)
                _dataGrid.CanDrawRowResizingIndicator = false;
            
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                SetScrollerEnabled(true);
            }
        }

        /// <summary>
        /// Handles the DataGrid scroller to enable or disable scrolling when begin the resizing.
        /// </summary>
        /// <param name="isEnabled">Specifies whether to enable or disable the scroller.</param>
        internal void SetScrollerEnabled(bool isEnabled)
        {
            if (_dataGrid != null)
                _dataGrid.scroller.Orientation = isEnabled ? _dataGrid.ScrollOrientation : ScrollOrientation.Neither;
        }

        /// <summary>
        /// Changes the cursor based on the resizing state.
        /// </summary>
        /// <param name="isResizing">Specifies whether the user is in the middle of resizing a row</param>
        private void ChangeCursor(bool isResizing)
        {
#if WINDOWS
            var platformView = _dataGrid?.Handler?.PlatformView as Microsoft.UI.Xaml.UIElement;
            if (platformView is not null)
            {
                Microsoft.UI.Input.InputSystemCursor cursor =
                    Microsoft.UI.Input.InputSystemCursor.Create(
                        isResizing
                            ? Microsoft.UI.Input.InputSystemCursorShape.SizeNorthSouth
                            : Microsoft.UI.Input.InputSystemCursorShape.Arrow
                    );

                // ProtectedCursor is a protected member of UIElement, so it is set through
                // reflection on the platform view; the cursor applies to the whole grid, not just
                // the row header.
                typeof(Microsoft.UI.Xaml.UIElement).InvokeMember(
                    "ProtectedCursor",
                    System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    platformView,
                    new object[] { cursor }
                );
            }
#endif
        }
        
        /// <summary>
        /// Checks if the pointer is near the row resize edge using pointer Y position.
        /// </summary>
        /// <param name="pointerY">The Y position of the pointer relative to the row header.</param>
        /// <param name="dataGridCell">The data grid cell under the pointer.</param>
        /// <returns>True if pointer is near the row resize edge; otherwise, false.</returns>
        private bool IsPointerNearRowResizeEdge(double pointerY, DataGridCell dataGridCell)
        {
            if (_dataGrid == null || dataGridCell?.DataColumn == null)
                return false;

            var line = _dataGrid.VisualContainer?.ScrollRows.GetVisibleLineAtLineIndex(dataGridCell.DataColumn.RowIndex);

            if (line == null)
                return false;

            // Calculate relative Y position accounting for padding
            double relativeY = pointerY - _dataGrid.Padding.Top;

            // Check if pointer is at the bottom edge of the row (resizing current row)
            if (Math.Abs(line.Size - relativeY) <= _hitTestPrecision)
            {
                if (dataGridCell.DataColumn.DataRow?.RowType == RowType.HeaderRow
                    || dataGridCell.DataColumn.DataRow?.RowType == RowType.StackedHeaderRow)
                    return false;
                return true;
            }

            // Check if pointer is at the top edge of the row (resizing previous row)
            if (relativeY <= _hitTestPrecision)
            {
                var dataColumn = SfDataGridHelpers.GetDataColumnBase(_dataGrid, new RowColumnIndex(dataGridCell.DataColumn.RowIndex - 1, dataGridCell.DataColumn.ColumnIndex));

                if (dataColumn?.DataRow?.RowType == RowType.HeaderRow
                    || dataColumn?.DataRow?.RowType == RowType.StackedHeaderRow)
                    return false;
                return true;
            }

            return false;
        }

        #endregion
    }
}
