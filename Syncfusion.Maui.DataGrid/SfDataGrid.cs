namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.Core;
    using Syncfusion.Maui.Core.Internals;
    using Syncfusion.Maui.Data;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Represents a data grid control that shows the records of <see cref="ItemsSource"/> in rows
    /// and their properties in <see cref="Columns"/>.
    /// </summary>
    /// <remarks>
    /// The grid realises only the rows and cells that are in view. A host creates it, sets
    /// <see cref="ItemsSource"/> and, when the columns are not generated, <see cref="Columns"/>,
    /// and lays it out.
    /// </remarks>
    public partial class SfDataGrid : SfView, ITouchListener, IKeyboardListener, ILongPressListener
    {
        #region Fields

        /// <summary>
        /// Identifies the <see cref="AllowMultiLevelGrouping"/> bindable property.
        /// </summary>
        internal static readonly BindableProperty AllowMultiLevelGroupingProperty =
            BindableProperty.Create(nameof(AllowMultiLevelGrouping), typeof(bool), typeof(SfDataGrid), true);

        /// <summary>
        /// Set when <see cref="DefaultStyle"/> was made by the grid rather than given by the user.
        /// </summary>
        internal bool isDefaultStyle;

        /// <summary>
        /// The cell the pointer went down on, until it goes up.
        /// </summary>
        private DataColumnBase? pressedCell;

        /// <summary>
        /// The cell of the last tap and when it was, to tell a double tap.
        /// </summary>
        private (DataColumnBase? Cell, DateTime Time) lastTap;

        /// <summary>
        /// The row, column and record of the cell the pointer entered, to tell when it leaves the
        /// cell and to name them then.
        /// </summary>
        private DataGridCellEnteredEventArgs? hoveredCell;

        /// <summary>
        /// The scroll view that holds the rows: its content is as large as all the rows and
        /// columns, and the scroll axes follow the offsets the platform scrolls it to.
        /// </summary>
        internal ScrollView scroller;

        /// <summary>
        /// The search toolbar shown above the rows while searching is allowed.
        /// </summary>
        internal DataGridSearchToolbarView? searchView;

        private bool canDrawRowResizingIndicator;

        /// <summary>
        /// The point of the grid where the context menu was last asked for.
        /// </summary>
        private Point lastTriggerPoint;

        /// <summary>
        /// The presenter of the context menu, made when a menu is first shown.
        /// </summary>
        internal ContextMenuPresenter? contextMenuPresenter;

        private double rowResizingIndicatorPosition;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfDataGrid"/> class.
        /// </summary>
        public SfDataGrid()
        {
            VisualContainer = new VisualContainer(this);
            RowGenerator = new RowGenerator(this);
            ColumnSizer = new ColumnSizer(this);
            SetValue(CellRenderersProperty, CreateCellRenderers());
            SetValue(CurrentCellManagerProperty, new DataGridCurrentCellManager(this));
            SelectionController = new DataGridRowSelectionController(this);
            UndoRedoController = new DataGridUndoRedoController(this);
            RowResizingController = new DataGridRowResizingController(this);
            SearchController = new DataGridSearchController(this);
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += (sender, e) => RowResizingController.OnPan(sender!, e);
            GestureRecognizers.Add(pan);
            var secondaryTap = new TapGestureRecognizer { Buttons = ButtonsMask.Secondary };
            secondaryTap.Tapped += (sender, e) =>
            {
                if (e.GetPosition(this) is Point point && GetCellAtPoint(point) is DataColumnBase cell)
                {
                    if (AllowSelectionOnSecondaryTap && cell.DataRow.RowType == RowType.DefaultRow && cell.CellType == CellType.DefaultCell)
                    {
                        SelectionController?.HandleTap(new RowColumnIndex(cell.RowIndex, cell.ColumnIndex));
                    }

                    ExecuteCommand(CellRightTappedCommand, CellRightTappedCommandParameter);
                    ShowContextMenu(cell, point);
                }
            };
            GestureRecognizers.Add(secondaryTap);
            DrawingOrder = DrawingOrder.AboveContent;
            GridModel = new GridModel(this);
            GridModel.WireEvents();
            Columns.CollectionChanged += OnColumnsCollectionChanged;
            TableSummaryRows.CollectionChanged += OnTableSummaryRowsCollectionChanged;
            UnboundRows.CollectionChanged += OnUnboundRowsCollectionChanged;
            DefaultStyle.Parent = this;
            scroller = new ScrollView { Content = VisualContainer, Orientation = ScrollOrientation, HorizontalScrollBarVisibility = HorizontalScrollBarVisibility, VerticalScrollBarVisibility = VerticalScrollBarVisibility };
            scroller.Scrolled += OnScrollerScrolled;
            Children.Add(scroller);
            RefreshContainer();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether a secondary (right) tap selects the row.
        /// </summary>
        /// <value>The default value is <c>true</c>.</value>
        public bool AllowSelectionOnSecondaryTap
        {
            get { return (bool)GetValue(AllowSelectionOnSecondaryTapProperty); }
            set { SetValue(AllowSelectionOnSecondaryTapProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a row is selected when it is pressed rather than
        /// when the press is released.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool AllowSelectionOnPress
        {
            get { return (bool)GetValue(AllowSelectionOnPressProperty); }
            set { SetValue(AllowSelectionOnPressProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grid takes only the height its rows need.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool ShrinkWrapRows
        {
            get { return (bool)GetValue(ShrinkWrapRowsProperty); }
            set { SetValue(ShrinkWrapRowsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grid takes only the width its columns need.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool ShrinkWrapColumns
        {
            get { return (bool)GetValue(ShrinkWrapColumnsProperty); }
            set { SetValue(ShrinkWrapColumnsProperty, value); }
        }

        /// <summary>
        /// Gets or sets how much of the editor's text is selected when editing starts.
        /// </summary>
        /// <value>The default value is <see cref="DataGridEditorSelectionBehavior.SelectAll"/>.</value>
        public DataGridEditorSelectionBehavior EditorSelectionBehavior
        {
            get { return (DataGridEditorSelectionBehavior)GetValue(EditorSelectionBehaviorProperty); }
            set { SetValue(EditorSelectionBehaviorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether records can be grouped by more than one column
        /// at a time. When it is false, grouping by a new column replaces the grouping.
        /// </summary>
        /// <value>The default value is <c>true</c>.</value>
        public bool AllowMultiLevelGrouping
        {
            get { return (bool)GetValue(AllowMultiLevelGroupingProperty); }
            set { SetValue(AllowMultiLevelGroupingProperty, value); }
        }

        /// <summary>
        /// Gets the controller that keeps the history of cell edits and undoes and redoes them.
        /// </summary>
        public DataGridUndoRedoController UndoRedoController { get; }

        /// <summary>
        /// Gets the row line of the cell the context menu was last opened on.
        /// </summary>
        internal int ContextMenuRowIndex { get; private set; } = -1;

        /// <summary>
        /// Gets the column line of the cell the context menu was last opened on.
        /// </summary>
        internal int ContextMenuColumnIndex { get; private set; } = -1;

        /// <summary>
        /// Gets the controller that searches the cell texts.
        /// </summary>
        public DataGridSearchController SearchController { get; }

        /// <summary>
        /// Gets the controller that resizes rows from the row header.
        /// </summary>
        internal DataGridRowResizingController RowResizingController { get; }

        /// <summary>
        /// Gets the controller of the rows swiped open; the grid opens no swipe views, so it has none.
        /// </summary>
        internal DataGridSwipingController? SwipingController { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the grid draws the line that shows where a
        /// resized row will end.
        /// </summary>
        internal bool CanDrawRowResizingIndicator
        {
            get => canDrawRowResizingIndicator;
            set
            {
                canDrawRowResizingIndicator = value;
                InvalidateDrawable();
            }
        }

        /// <summary>
        /// Gets or sets where, from the top of the grid, the row resizing line is drawn.
        /// </summary>
        internal double RowResizingIndicatorPosition
        {
            get => rowResizingIndicatorPosition;
            set
            {
                rowResizingIndicatorPosition = value;
                InvalidateDrawable();
            }
        }

        /// <summary>
        /// Gets the model that keeps the view's sorting, grouping, summaries and unbound rows in
        /// step with the grid's collections and rows.
        /// </summary>
        internal GridModel? GridModel { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the grid has been laid out.
        /// </summary>
        internal bool IsGridLoaded { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the items source is a data table or a view of one.
        /// </summary>
        internal bool IsDataTable => ItemsSource is System.Data.DataTable || ItemsSource is System.Data.DataView;

        /// <summary>
        /// Gets the validation of the row being edited; the grid validates no rows while
        /// <see cref="DataGridValidationMode"/> is <see cref="DataGridValidationMode.None"/>.
        /// </summary>
        internal DataGridValidationHelper? ValidationHelper { get; private set; }

        /// <summary>
        /// Gets the container that holds the row and column lines and the realised rows.
        /// </summary>
        internal VisualContainer VisualContainer { get; }

        /// <summary>
        /// Gets the generator that realises the rows in view.
        /// </summary>
        internal RowGenerator RowGenerator { get; }

        /// <summary>
        /// Gets the sizer that sets the column widths.
        /// </summary>
        internal ColumnSizer ColumnSizer { get; }

        /// <summary>
        /// Gets or sets the number of row lines above the first record: the header row and the
        /// rows frozen with it.
        /// </summary>
        internal int HeaderLineCount { get; set; }

        /// <summary>
        /// Gets a value indicating whether the grid has a view over its items source.
        /// </summary>
        internal bool HasView => View != null;

        #endregion

        #region Events

        /// <summary>
        /// Occurs before the sort column descriptions change by a header tap; the change can be cancelled.
        /// </summary>
        public event EventHandler<DataGridSortColumnsChangingEventArgs>? SortColumnsChanging;

        /// <summary>
        /// Occurs after the sort column descriptions changed by a header tap.
        /// </summary>
        public event EventHandler<DataGridSortColumnsChangedEventArgs>? SortColumnsChanged;

        /// <summary>
        /// Occurs before a group expands; the expand can be cancelled.
        /// </summary>
        public event EventHandler<DataGridColumnGroupChangingEventArgs>? GroupExpanding;

        /// <summary>
        /// Occurs after a group expanded.
        /// </summary>
        public event EventHandler<DataGridColumnGroupChangedEventArgs>? GroupExpanded;

        /// <summary>
        /// Occurs before a group collapses; the collapse can be cancelled.
        /// </summary>
        public event EventHandler<DataGridColumnGroupChangingEventArgs>? GroupCollapsing;

        /// <summary>
        /// Occurs after a group collapsed.
        /// </summary>
        public event EventHandler<DataGridColumnGroupChangedEventArgs>? GroupCollapsed;

        /// <summary>
        /// Occurs when a row is resized from the row header: as it starts, while it moves and as it
        /// completes; each step can be cancelled.
        /// </summary>
        public event EventHandler<DataGridRowResizingEventArgs>? RowResizing;

        /// <summary>
        /// Occurs before the context menu closes; the menu can be kept open.
        /// </summary>
        public event EventHandler<ContextMenuClosingEventArgs>? ContextMenuClosing;

        /// <summary>
        /// Occurs before an edit is undone; the undo can be cancelled, which drops the edit from the history.
        /// </summary>
        public event EventHandler<DataGridUndoRedoEventArgs>? CellUndoing;

        /// <summary>
        /// Occurs before an edit is redone; the redo can be cancelled, which drops the edit from the history.
        /// </summary>
        public event EventHandler<DataGridUndoRedoEventArgs>? CellRedoing;

        /// <summary>
        /// Occurs when the value in the editor of the cell in edit changes.
        /// </summary>
        public event EventHandler<DataGridCellValueChangedEventArgs>? CellValueChanged;

        /// <summary>
        /// Occurs when the selection of a combo box cell's drop-down changes while editing.
        /// </summary>
        public event EventHandler<CurrentCellDropDownSelectionChangedEventArgs>? CurrentCellDropDownSelectionChanged;

        /// <summary>
        /// Occurs when a cell is double tapped.
        /// </summary>
        public event EventHandler<DataGridCellDoubleTappedEventArgs>? CellDoubleTapped;

        /// <summary>
        /// Occurs when a cell is long pressed.
        /// </summary>
        public event EventHandler<DataGridCellLongPressEventArgs>? CellLongPress;

        /// <summary>
        /// Occurs when the pointer enters a cell.
        /// </summary>
        public event EventHandler<DataGridCellEnteredEventArgs>? CellEntered;

        /// <summary>
        /// Occurs when the pointer leaves a cell.
        /// </summary>
        public event EventHandler<DataGridCellExitedEventArgs>? CellExited;

        #endregion

        #region Methods

        /// <summary>
        /// Expands a group, as a tap on its caption does: <see cref="GroupExpanding"/> is raised
        /// first and may cancel it, then <see cref="GroupExpanded"/>.
        /// </summary>
        /// <param name="group">The group to expand.</param>
        public void ExpandGroup(Group group) => GridModel?.ExpandGroup(group);

        /// <summary>
        /// Collapses a group, as a tap on its caption does: <see cref="GroupCollapsing"/> is raised
        /// first and may cancel it, then <see cref="GroupCollapsed"/>.
        /// </summary>
        /// <param name="group">The group to collapse.</param>
        public void CollapseGroup(Group group) => GridModel?.CollapseGroup(group);

        /// <summary>
        /// Expands the groups of a level and of the levels above it, raising the events of
        /// <see cref="ExpandGroup(Group)"/> for each group.
        /// </summary>
        /// <param name="groupLevel">The level of the groups; 1 for the groups of the first grouped column.</param>
        public void ExpandGroupsAtLevel(int groupLevel)
        {
            if (View?.TopLevelGroup?.Groups is { } groups)
            {
                GridModel?.ExpandGroupsAtLevel(groups, groupLevel);
            }
        }

        /// <summary>
        /// Collapses the groups of a level, raising the events of <see cref="CollapseGroup(Group)"/>
        /// for each group.
        /// </summary>
        /// <param name="groupLevel">The level of the groups; 1 for the groups of the first grouped column.</param>
        public void CollapseGroupsAtLevel(int groupLevel)
        {
            if (View?.TopLevelGroup?.Groups is { } groups)
            {
                GridModel?.CollapseGroupsAtLevel(groups, groupLevel);
            }
        }

        /// <summary>
        /// Raises <see cref="SortColumnsChanging"/>; returns true when the change may go ahead.
        /// </summary>
        internal bool RaiseSortColumnsChanging(IList<SortColumnDescription> addedColumns, IList<SortColumnDescription> removedColumns, NotifyCollectionChangedAction action)
        {
            var args = new DataGridSortColumnsChangingEventArgs { AddedItems = addedColumns, RemovedItems = removedColumns, Action = action };
            SortColumnsChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>
        /// Raises <see cref="SortColumnsChanged"/>.
        /// </summary>
        internal void RaiseSortColumnsChanged(IList<SortColumnDescription> addedColumns, IList<SortColumnDescription> removedColumns, NotifyCollectionChangedAction action)
        {
            SortColumnsChanged?.Invoke(this, new DataGridSortColumnsChangedEventArgs { AddedItems = addedColumns, RemovedItems = removedColumns, Action = action });
        }

        /// <summary>
        /// Raises <see cref="GroupExpanding"/>; returns true when the expand is cancelled.
        /// </summary>
        internal bool RaiseGroupExpandingEvent(DataGridColumnGroupChangingEventArgs args)
        {
            GroupExpanding?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises <see cref="GroupExpanded"/>.
        /// </summary>
        internal void RaiseGroupExpandedEvent(DataGridColumnGroupChangedEventArgs args) => GroupExpanded?.Invoke(this, args);

        /// <summary>
        /// Raises <see cref="GroupCollapsing"/>; returns true when the collapse is cancelled.
        /// </summary>
        internal bool RaiseGroupCollapsingEvent(DataGridColumnGroupChangingEventArgs args)
        {
            GroupCollapsing?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises <see cref="GroupCollapsed"/>.
        /// </summary>
        internal void RaiseGroupCollapsedEvent(DataGridColumnGroupChangedEventArgs args) => GroupCollapsed?.Invoke(this, args);

        /// <summary>
        /// Raises <see cref="RowResizing"/>; returns true when the step is cancelled.
        /// </summary>
        internal bool RaiseRowResizingEvent(DataGridRowResizingEventArgs args)
        {
            RowResizing?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Hides the tool tip of a cell; the grid shows none while <see cref="ShowToolTip"/> is off.
        /// </summary>
        internal void HideToolTip()
        {
        }

        /// <summary>
        /// Raises <see cref="ContextMenuClosing"/>.
        /// </summary>
        internal void OnContextMenuClosing(ContextMenuClosingEventArgs args) => ContextMenuClosing?.Invoke(this, args);

        /// <summary>
        /// Opens the context menu of a cell's row kind at a point of the grid: the header, record,
        /// group caption, group summary or table summary menu. Nothing opens when that menu has no visible items.
        /// </summary>
        internal void ShowContextMenu(DataColumnBase cell, Point point)
        {
            var items = cell.DataRow.RowType switch
            {
                RowType.HeaderRow => HeaderContextMenu,
                RowType.CaptionRow or RowType.CaptionCoveredRow => GroupCaptionContextMenu,
                RowType.GroupSummaryRow => GroupSummaryContextMenu,
                RowType.TableSummaryRow or RowType.TableSummaryCoveredRow => TableSummaryContextMenu,
                RowType.DefaultRow => RecordContextMenu,
                _ => null,
            };
            if (items == null || !items.Any(item => item.IsVisible))
            {
                return;
            }

            ContextMenuRowIndex = cell.RowIndex;
            ContextMenuColumnIndex = cell.ColumnIndex;
            lastTriggerPoint = point;
            contextMenuPresenter ??= new ContextMenuPresenter(this);
            contextMenuPresenter.ItemsSource = items;
            contextMenuPresenter.ShowAtPosition();
        }

        /// <summary>
        /// Raises <see cref="CellUndoing"/>.
        /// </summary>
        internal void RaiseCellUndoing(DataGridUndoRedoEventArgs args) => CellUndoing?.Invoke(this, args);

        /// <summary>
        /// Raises <see cref="CellRedoing"/>.
        /// </summary>
        internal void RaiseCellRedoing(DataGridUndoRedoEventArgs args) => CellRedoing?.Invoke(this, args);

        /// <summary>
        /// Raises <see cref="CellValueChanged"/> for a cell whose editor value changed.
        /// </summary>
        internal void RaiseCellValueChanged(DataColumnBase dataColumn, object? newValue)
        {
            CellValueChanged?.Invoke(this, new DataGridCellValueChangedEventArgs
            {
                Column = dataColumn.DataGridColumn,
                RowData = dataColumn.RowData,
                RowColumnIndex = new RowColumnIndex(dataColumn.RowIndex, dataColumn.ColumnIndex),
                NewValue = newValue,
            });
        }

        /// <summary>
        /// Raises <see cref="CurrentCellDropDownSelectionChanged"/>.
        /// </summary>
        internal void RaiseCurrentCellDropDownSelectionChangedEvent(CurrentCellDropDownSelectionChangedEventArgs args) => CurrentCellDropDownSelectionChanged?.Invoke(this, args);

        /// <summary>
        /// Inserts row lines.
        /// </summary>
        internal void InsertRow(int index, int count) => VisualContainer.InsertRows(index, count);

        /// <summary>
        /// Removes row lines.
        /// </summary>
        internal void RemoveRow(int index, int count) => VisualContainer.RemoveRows(index, count);

        /// <summary>
        /// Makes the number of row lines match the header lines, the unbound rows, the entries the
        /// view shows and the table summaries, and places the frozen lines and the unbound rows.
        /// </summary>
        internal void UpdateRowCount()
        {
            RefreshHeaderLineCount();
            VisualContainer.RowCount = HeaderLineCount + UnboundRows.TopBodyUnboundRowCount + (View?.GetDisplayElements().Count ?? 0)
                + UnboundRows.BottomBodyUnboundRowCount + RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom) + UnboundRows.FooterUnboundRowCount;
            UpdateFreezePaneRows();
            RefreshUnboundRows(false);
        }

        /// <summary>
        /// Updates the number of row lines and the scroll extents.
        /// </summary>
        internal void UpdateRowCountAndScrollBars()
        {
            UpdateRowCount();
            VisualContainer.UpdateScrollBars();
        }

        /// <summary>
        /// Freezes the header lines and <see cref="FrozenRowCount"/> rows at the top, and the
        /// bottom table summaries, the fixed bottom unbound rows and <see cref="FooterFrozenRowCount"/>
        /// rows at the bottom.
        /// </summary>
        internal void UpdateFreezePaneRows()
        {
            VisualContainer.FrozenRows = HeaderLineCount + FrozenRowCount;
            VisualContainer.FooterRowsCount = RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom) + UnboundRows.FooterUnboundRowCount + FooterFrozenRowCount;
        }

        /// <summary>
        /// Freezes the indent lines and <see cref="FrozenColumnCount"/> columns at the left, and
        /// <see cref="FooterFrozenColumnCount"/> columns at the right.
        /// </summary>
        internal void UpdateFreezePaneColumns()
        {
            VisualContainer.FrozenColumns = GridIndexResolver.GetStartColumnIndex(this) + FrozenColumnCount;
            VisualContainer.FooterColumns = FooterFrozenColumnCount;
        }

        /// <summary>
        /// Gives each unbound row its row line and its index among the rows of its position.
        /// After a removal the rows that showed a removed unbound row are set aside.
        /// </summary>
        internal void RefreshUnboundRows(bool isRemoved)
        {
            var displayCount = View?.GetDisplayElements().Count ?? 0;
            var starts = new Dictionary<DataGridUnboundRowPosition, int>
            {
                [DataGridUnboundRowPosition.FixedTop] = GridIndexResolver.GetHeaderIndex(this) + 1,
                [DataGridUnboundRowPosition.Top] = HeaderLineCount,
                [DataGridUnboundRowPosition.Bottom] = HeaderLineCount + UnboundRows.TopBodyUnboundRowCount + displayCount,
                [DataGridUnboundRowPosition.FixedBottom] = VisualContainer.RowCount - UnboundRows.FooterUnboundRowCount,
            };

            foreach (var group in UnboundRows.GroupBy(row => row.Position))
            {
                int index = 0;
                foreach (var row in group)
                {
                    row.UnboundRowIndex = index;
                    row.RowIndex = starts.TryGetValue(group.Key, out var start) ? start + index : -1;
                    index++;
                }
            }

            if (isRemoved)
            {
                RowGenerator.Items.Where(row => row.RowType == RowType.UnboundRow && !UnboundRows.Contains(row.RowData)).ToList().ForEach(row => row.RowIndex = -1);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the records have a property of a name.
        /// </summary>
        internal bool CheckColumnNameInItemProperties(string columnName)
        {
            return View?.GetItemProperties().Find(columnName, false) != null;
        }

        /// <summary>
        /// Gets a value indicating whether a name is a path into a property of the records, such as "Address.City".
        /// </summary>
        internal bool IsComplexType(string columnName)
        {
            var names = columnName.Split('.');
            return names.Length > 1 && CheckColumnNameInItemProperties(names[0]);
        }

        /// <summary>
        /// Ends the editing of the current cell, committing the editor's value.
        /// </summary>
        internal void EndEdit()
        {
            CurrentCellManager.EndEdit();
        }

        /// <summary>
        /// Gets a value indicating whether the row heights are asked of the app; the grid has no
        /// such query, so every row takes <see cref="RowHeight"/>.
        /// </summary>
        internal bool CanQueryRowHeight() => false;

        /// <summary>
        /// Shows the load more view only while load more is allowed and the view has records.
        /// </summary>
        internal void SetLoadMoreViewVisibility()
        {
            if (LoadMoreView != null)
            {
                LoadMoreView.IsVisible = AllowLoadMore && View?.Records.Count > 0;
            }
        }

        /// <summary>
        /// Draws the grid lines of the realised cells anew.
        /// </summary>
        internal void RefreshGridLines() => RowGenerator.RefreshCellStyles();

        /// <summary>
        /// Lays the grid out again after the columns of a stacked header row changed.
        /// </summary>
        internal void OnStackedColumnsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) => VisualContainer.InvalidateForceLayout();

        /// <summary>
        /// Gets the caption text of a group from <see cref="GroupCaptionTextFormat"/>, where
        /// "{Key}" and "{&lt;mapping name&gt;}" stand for the group key, "{Count}" for the number of
        /// records and "{ColumnName}" for the header text of the grouped column. Without a
        /// format the caption reads "&lt;header text&gt;: &lt;key&gt; - &lt;count&gt; Items".
        /// </summary>
        internal string GetGroupCaptionText(Group group)
        {
            var mappingName = group.GroupDescription?.PropertyName ?? string.Empty;
            var column = Columns[mappingName];
            var key = column != null ? column.GetFormattedValue(group.Key!)?.ToString() : group.Key?.ToString();
            return (GroupCaptionTextFormat ?? "{ColumnName}: {Key} - {Count} Items")
                .Replace("{ColumnName}", column?.HeaderText ?? mappingName)
                .Replace("{Key}", key)
                .Replace("{" + mappingName + "}", key)
                .Replace("{Count}", group.ItemsCount.ToString());
        }

        /// <summary>
        /// Gets the record that stands on a row line, or null when the line holds no record.
        /// </summary>
        internal object? GetRecordAtRowIndex(int rowIndex)
        {
            var index = rowIndex - GridIndexResolver.ResolveToRowIndex(this, 0);
            var elements = View?.GetDisplayElements();
            return elements != null && index >= 0 && index < elements.Count && elements[index] is RecordEntry record ? record.Data : null;
        }

        /// <summary>
        /// Gets the row line of the first entry the view shows, or -1 when it shows none.
        /// </summary>
        internal int GetFirstRowIndex() => (View?.GetDisplayElements().Count ?? 0) > 0 ? GridIndexResolver.ResolveToRowIndex(this, 0) : -1;

        /// <summary>
        /// Gets the row line of the last entry the view shows, or -1 when it shows none.
        /// </summary>
        internal int GetLastRowIndex()
        {
            var count = View?.GetDisplayElements().Count ?? 0;
            return count > 0 ? GridIndexResolver.ResolveToRowIndex(this, count - 1) : -1;
        }

        /// <summary>
        /// Gets the row line one page of rows above the current row, no higher than the first row.
        /// </summary>
        internal int GetPreviousPageIndex()
        {
            var current = CurrentCellManager.RowColumnIndex.IsEmpty ? GetFirstRowIndex() : CurrentCellManager.RowColumnIndex.RowIndex;
            var pageSize = VisualContainer.ScrollRows.GetVisibleLines().Count(line => !line.IsHeader && !line.IsFooter);
            return Math.Max(GetFirstRowIndex(), current - Math.Max(1, pageSize));
        }

        /// <summary>
        /// Gets the column line of the first shown column.
        /// </summary>
        internal int GetFirstColumnIndex()
        {
            var index = Columns.IndexOf(Columns.FirstOrDefault(column => column.Visible)!);
            return index < 0 ? -1 : GridIndexResolver.ResolveToScrollColumnIndex(this, index);
        }

        /// <summary>
        /// Gets the column line of the last shown column.
        /// </summary>
        internal int GetLastColumnIndex()
        {
            var index = Columns.IndexOf(Columns.LastOrDefault(column => column.Visible)!);
            return index < 0 ? -1 : GridIndexResolver.ResolveToScrollColumnIndex(this, index);
        }

        /// <summary>
        /// Gets a value indicating whether a row line shows a details view; the grid shows no
        /// details views.
        /// </summary>
        internal bool IsInDetailsViewIndex(int rowIndex) => false;

        /// <summary>
        /// Gets a value indicating whether a record is selected: it is <see cref="SelectedRow"/>
        /// or one of <see cref="SelectedRows"/>.
        /// </summary>
        internal bool IsSelectedRecord(object? record)
        {
            return record != null && (ReferenceEquals(SelectedRow, record) || (SelectedRows is IList rows && rows.Cast<object>().Any(row => ReferenceEquals(row, record))));
        }

        /// <summary>
        /// Gets a value indicating whether the view has records and every one of them is selected.
        /// </summary>
        internal bool AreAllRecordsSelected()
        {
            var selected = (SelectedRows as IEnumerable)?.Cast<object>().ToHashSet(ReferenceEqualityComparer.Instance);
            return View?.Records.Count > 0 && selected != null && View.Records.All(record => selected.Contains(record.Data));
        }

        /// <summary>
        /// Sets <see cref="HeaderLineCount"/>: the header row and the lines above it.
        /// </summary>
        internal void RefreshHeaderLineCount()
        {
            HeaderLineCount = GridIndexResolver.GetHeaderIndex(this) + 1 + UnboundRows.FrozenUnboundRowCount + RowGenerator.GetTableSummaryCount(SummaryRowPosition.Top);
        }

        /// <summary>
        /// Makes the column lines match <see cref="Columns"/> and lays the grid out again.
        /// </summary>
        internal void RefreshColumns()
        {
            VisualContainer.ColumnCount = GridIndexResolver.GetStartColumnIndex(this) + Columns.Count;
            VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Makes the row lines match the records of <see cref="View"/>, sets every realised row
        /// aside so the rows in view show the current records, and refreshes the column lines.
        /// </summary>
        private void RefreshContainer()
        {
            UpdateRowCount();
            RefreshRowHeights();
            RowGenerator.Items.ForEach(row => row.Recycle());
            RefreshColumns();
            UpdateFreezePaneColumns();
        }

        /// <summary>
        /// Gives the view the grid's sort and group descriptions, sort comparers, summary rows
        /// and settings, in one batch.
        /// </summary>
        private void InitializeView()
        {
            if (View is not CollectionViewAdv view)
            {
                return;
            }

            view.BeginInit(false);
            view.AutoExpandGroups = AutoExpandGroups;
            view.LiveDataUpdateMode = LiveDataUpdateMode;
            view.CaptionSummaryRow = CaptionSummaryRow;
            foreach (var sortColumn in SortColumnDescriptions.Where(sortColumn => CheckColumnNameInItemProperties(sortColumn.ColumnName) || IsComplexType(sortColumn.ColumnName)))
            {
                view.SortDescriptions.Add(new SortDescription(sortColumn.ColumnName, sortColumn.SortDirection));
            }

            foreach (var groupColumn in GroupColumnDescriptions.Where(groupColumn => CheckColumnNameInItemProperties(groupColumn.ColumnName) || IsComplexType(groupColumn.ColumnName)))
            {
                view.GroupDescriptions.Add(new ColumnGroupDescription(groupColumn.ColumnName, groupColumn.Converter, groupColumn.Comparer, groupColumn.KeySelector) { SortGroupRecords = groupColumn.SortGroupRecords });
                if (!view.SortDescriptions.Any(sort => sort.PropertyName == groupColumn.ColumnName))
                {
                    view.SortDescriptions.Add(new SortDescription(groupColumn.ColumnName, ListSortDirection.Ascending));
                }
            }

            SortComparers.ToList().ForEach(view.SortComparers.Add);
            TableSummaryRows.ToList().ForEach(view.TableSummaryRows.Add);
            GroupSummaryRows.ToList().ForEach(view.SummaryRows.Add);
            view.EndInit();
        }

        /// <summary>
        /// Gives the record rows <see cref="RowHeight"/> and the header row <see cref="HeaderRowHeight"/>,
        /// once for each row of the <see cref="MultiRowViewDefinition"/> when one is set, and keeps
        /// the scroll offsets within the new extents.
        /// </summary>
        internal void RefreshRowHeights()
        {
            var rowsCount = MultiRowViewDefinition?.RowsCount ?? 1;
            VisualContainer.RowHeights.SuspendUpdates();
            VisualContainer.RowHeights.DefaultLineSize = RowHeight * rowsCount;
            VisualContainer.RowHeights.ResetLineSizes();
            VisualContainer.RowHeights[GridIndexResolver.GetHeaderIndex(this)] = HeaderRowHeight * rowsCount;
            VisualContainer.RowHeights.ResumeUpdates();
            VisualContainer.UpdateScrollBars();
            VisualContainer.InvalidateForceLayout(false);
        }

        /// <summary>
        /// Adds a column for each property of the records that no column of <see cref="Columns"/>
        /// maps yet. In <see cref="AutoGenerateColumnsMode.Reset"/> the columns generated for
        /// an earlier items source are removed first; the columns the user added stay.
        /// </summary>
        private void GenerateColumns()
        {
            if (AutoGenerateColumnsMode == AutoGenerateColumnsMode.None || View == null)
            {
                return;
            }

            foreach (var column in Columns.Where(column => column.IsAutoGenerated).ToList())
            {
                Columns.Remove(column);
            }

            foreach (PropertyDescriptor property in View.GetItemProperties())
            {
                if (Columns.Any(column => column.MappingName == property.Name))
                {
                    continue;
                }

                var column = CreateColumn(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                column.MappingName = property.Name;
                column.IsAutoGenerated = true;
                Columns.Add(column);
            }
        }

        /// <summary>
        /// Makes the column generated for a property type: numbers get a
        /// <see cref="DataGridNumericColumn"/> (whole numbers without decimals), time spans a
        /// <see cref="DataGridTimePickerColumn"/>, everything else a <see cref="DataGridTextColumn"/>.
        /// </summary>
        private static DataGridColumn CreateColumn(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return new DataGridNumericColumn { Format = "N0" };
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return new DataGridNumericColumn();
                default:
                    return type == typeof(TimeSpan) ? new DataGridTimePickerColumn() : new DataGridTextColumn();
            }
        }

        /// <summary>
        /// Makes the renderers of the cell types the columns name.
        /// </summary>
        private GridCellRendererCollection CreateCellRenderers()
        {
            var renderers = new GridCellRendererCollection(this);
            renderers.Add("Header", new DataGridHeaderCellRenderer());
            foreach (var cellType in new[] { "Text", "Numeric", "Currency", "TimePicker" })
            {
                renderers.Add(cellType, new DataGridTextCellRenderer());
            }

            renderers.Add("Percent", new DataGridPercentCellRenderer());
            renderers.Add("ComboBox", new DataGridComboBoxRenderer());

            renderers.Add("CheckBoxSelector", new DataGridCheckBoxSelectorCellRenderer());
            renderers.Add("CheckBox", new DataGridCheckBoxCellRenderer());
            var indentRenderer = new DataGridIndentCellRenderer();
            renderers.Add("Indent", indentRenderer);
            renderers.Add("RowHeader", indentRenderer);
            renderers.Add("Unbound", indentRenderer);
            renderers.Add("CaptionSummary", new DataGridCaptionSummaryCellRenderer());
            renderers.Add("Summary", new DataGridSummaryCellRenderer());
            return renderers;
        }

        /// <summary>
        /// Joins added columns to the grid, releases removed ones, and refreshes the column lines.
        /// </summary>
        private void OnColumnsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            GridModel?.OnGridColumnCollectionChanged(sender, e);
            if (Columns.SuspendUpdate)
            {
                return;
            }

            RefreshColumns();
        }

        /// <summary>
        /// Lets the table summary rows that join the grid tell it when their position changes.
        /// </summary>
        private void OnTableSummaryRowsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (DataGridTableSummaryRow row in e.NewItems ?? Array.Empty<DataGridTableSummaryRow>())
            {
                row.DataGrid = this;
            }
        }

        /// <summary>
        /// Places the unbound rows anew when the rows change while the grid has no view; with a
        /// view, the grid model places them.
        /// </summary>
        private void OnUnboundRowsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (View == null)
            {
                UnboundRows.ReCalculateUnboundRowsCount();
                RefreshContainer();
            }
        }

        /// <summary>
        /// Has the scroll axes take the offsets the platform scrolled the rows to; the rows and
        /// cells in view are realised at the next layout.
        /// </summary>
        private void OnScrollerScrolled(object? sender, ScrolledEventArgs e)
        {
            VisualContainer.ScrollRows.ScrollValue = e.ScrollY;
            VisualContainer.ScrollColumns.ScrollValue = e.ScrollX;
            VisualContainer.InvalidateMeasure();
        }

        /// <summary>
        /// Measures, inside the <see cref="Layout.Padding"/>, the search toolbar, when shown, at its
        /// height above the rows, and the scroll view of the rows in the rest, the area whose rows are realised.
        /// </summary>
        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            var searchHeight = searchView?.HeightRequest ?? 0;
            widthConstraint = Math.Max(0, widthConstraint - Padding.HorizontalThickness);
            searchView?.Measure(widthConstraint, searchHeight);
            VisualContainer.ViewportSize = new Size(widthConstraint, Math.Max(0, heightConstraint - Padding.VerticalThickness - searchHeight));
            scroller.Measure(widthConstraint, VisualContainer.ViewportSize.Height);
            VisualContainer.Measure(widthConstraint, VisualContainer.ViewportSize.Height);
            return new Size(VisualContainer.ScrollColumns.ViewSize + Padding.HorizontalThickness, VisualContainer.ScrollRows.ViewSize + searchHeight + Padding.VerticalThickness);
        }

        /// <summary>
        /// Places, inside the <see cref="Layout.Padding"/>, the search toolbar, when shown, at the top
        /// and the scroll view of the rows below it; the rows fill the scroll view's content, as
        /// large as all the rows and columns.
        /// </summary>
        protected override Size ArrangeContent(Rect bounds)
        {
            IsGridLoaded = true;
            var size = bounds.Size;
            bounds = new Rect(bounds.X + Padding.Left, bounds.Y + Padding.Top, Math.Max(0, bounds.Width - Padding.HorizontalThickness), Math.Max(0, bounds.Height - Padding.VerticalThickness));
            var searchHeight = searchView?.HeightRequest ?? 0;
            searchView?.Arrange(new Rect(bounds.X, bounds.Y, bounds.Width, searchHeight));
            var height = Math.Max(0, bounds.Height - searchHeight);
            scroller.Arrange(new Rect(bounds.X, bounds.Y + searchHeight, bounds.Width, height));
            VisualContainer.Arrange(new Rect(0, 0, Math.Max(bounds.Width, VisualContainer.ColumnWidths.TotalExtent), Math.Max(height, VisualContainer.RowHeights.TotalExtent)));
            return size;
        }

        /// <summary>
        /// Takes a pointer event from the platform: a press and a release on the same cell make a
        /// tap, and a second tap on the cell soon after makes a double tap, which raises
        /// <see cref="CellDoubleTapped"/>. A record cell goes into edit on the tap that
        /// <see cref="EditTapAction"/> names. Pointer moves raise <see cref="CellEntered"/> and <see cref="CellExited"/>.
        /// A tap, a double tap, and a pointer entering, moving over and leaving a cell run their cell commands.
        /// </summary>
        void ITouchListener.OnTouch(Syncfusion.Maui.Core.Internals.PointerEventArgs e)
        {
            switch (e.Action)
            {
                case PointerActions.Pressed:
                    pressedCell = GetCellAtPoint(e.TouchPoint);
                    break;
                case PointerActions.Moved or PointerActions.Entered or PointerActions.Exited:
                    var pointedCell = GetCellAtPoint(e.TouchPoint);
                    RowResizingController.OnTouch(e, pointedCell?.ColumnElement);
                    OnPointerOverCell(e.Action == PointerActions.Exited ? null : pointedCell);
                    if (e.Action == PointerActions.Moved && pointedCell != null)
                    {
                        ExecuteCommand(CellHoveredCommand, CellHoveredCommandParameter);
                    }

                    break;
                case PointerActions.Released:
                    var cell = GetCellAtPoint(e.TouchPoint);
                    if (RowResizingController.IsResizeBegin)
                    {
                        RowResizingController.OnTouch(e, cell?.ColumnElement);
                        pressedCell = null;
                        break;
                    }

                    if (cell != null && ReferenceEquals(cell, pressedCell))
                    {
                        var now = DateTime.UtcNow;
                        bool isDoubleTap = ReferenceEquals(lastTap.Cell, cell) && now - lastTap.Time < TimeSpan.FromMilliseconds(500);
                        lastTap = isDoubleTap ? (null, now) : (cell, now);
                        OnCellTapped(cell);
                        ExecuteCommand(CellTappedCommand, CellTappedCommandParameter);
                        if (isDoubleTap)
                        {
                            CellDoubleTapped?.Invoke(this, new DataGridCellDoubleTappedEventArgs(new RowColumnIndex(cell.RowIndex, cell.ColumnIndex), cell.RowData, cell.DataGridColumn));
                            ExecuteCommand(CellDoubleTappedCommand, CellDoubleTappedCommandParameter);
                        }

                        if (cell.DataRow.RowType == RowType.DefaultRow && cell.CellType == CellType.DefaultCell && (isDoubleTap || EditTapAction == DataGridTapAction.OnTap))
                        {
                            CurrentCellManager.BeginEdit();
                        }
                    }

                    pressedCell = null;
                    break;
                case PointerActions.Cancelled:
                    pressedCell = null;
                    break;
            }
        }

        /// <summary>
        /// Takes a key press from the platform: Ctrl+Z and Ctrl+Y undo and redo edits while
        /// editing and undo are allowed; other keys go to the selection controller.
        /// </summary>
        void IKeyboardListener.OnKeyDown(KeyEventArgs e)
        {
            if (AllowEditing && AllowUndoRedo)
            {
                UndoRedoController.HandleKeyDown(e, e.IsCtrlKeyPressed, e.IsShiftKeyPressed);
            }

            if (!e.Handled)
            {
                SelectionController?.HandleKeyDown(e);
            }
        }

        /// <summary>
        /// Takes a long press from the platform: it raises <see cref="CellLongPress"/> and runs
        /// <see cref="CellLongPressCommand"/> for the cell as the press starts. On a row header cell
        /// it goes, with its point in the coordinates of the row moved down by the top
        /// <see cref="Layout.Padding"/> (which the controller takes off), to the row resizing
        /// controller; on another cell it opens the context menu of the cell's row.
        /// </summary>
        void ILongPressListener.OnLongPress(LongPressEventArgs e)
        {
            var cell = GetCellAtPoint(e.TouchPoint);
            if (cell != null && e.Status == GestureStatus.Started)
            {
                CellLongPress?.Invoke(this, new DataGridCellLongPressEventArgs(new RowColumnIndex(cell.RowIndex, cell.ColumnIndex), cell.RowData, cell.DataGridColumn));
                ExecuteCommand(CellLongPressCommand, CellLongPressCommandParameter);
            }

            if (cell != null && cell.CellType != CellType.RowHeaderCell && e.Status == GestureStatus.Started)
            {
                ShowContextMenu(cell, e.TouchPoint);
                return;
            }

            var row = cell?.DataRow.RowElement;
            Point? position = row == null ? null : new Point(e.TouchPoint.X - scroller.Frame.X + VisualContainer.ScrollColumns.ScrollValue - row.Frame.X,
                e.TouchPoint.Y - scroller.Frame.Y + Padding.Top + VisualContainer.ScrollRows.ScrollValue - row.Frame.Y);
            RowResizingController.OnLongPress(e.Status, position, cell?.ColumnElement);
        }

        /// <summary>
        /// Draws the row resizing line while a row is resized.
        /// </summary>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            if (CanDrawRowResizingIndicator)
            {
                canvas.StrokeColor = DefaultStyle.RowResizingIndicatorColor;
                canvas.StrokeSize = 2;
                canvas.DrawLine(dirtyRect.Left, (float)RowResizingIndicatorPosition, dirtyRect.Right, (float)RowResizingIndicatorPosition);
            }
        }

        /// <summary>
        /// Gets the realised cell at a point of the grid, or null when there is none, as outside
        /// the scroll view of the rows.
        /// </summary>
        private DataColumnBase? GetCellAtPoint(Point point)
        {
            if (!scroller.Frame.Contains(point))
            {
                return null;
            }

            var rowLine = VisualContainer.ScrollRows.GetVisibleLineAtPoint(point.Y - scroller.Frame.Y);
            var columnLine = VisualContainer.ScrollColumns.GetVisibleLineAtPoint(point.X - scroller.Frame.X);
            if (rowLine == null || columnLine == null)
            {
                return null;
            }

            return RowGenerator.Items.FirstOrDefault(row => row.RowIndex == rowLine.LineIndex)?.VisibleColumns
                .FirstOrDefault(column => column.ColumnIndex >= 0 && column.ColumnIndex <= columnLine.LineIndex && columnLine.LineIndex <= Math.Max(column.ColumnIndex, column.LastColumnIndex));
        }

        /// <summary>
        /// Raises <see cref="CellExited"/>, naming the cell as it was entered, for the cell the pointer
        /// was over and <see cref="CellEntered"/> for the cell it is now over, when they differ, and
        /// runs their commands.
        /// </summary>
        private void OnPointerOverCell(DataColumnBase? cell)
        {
            RowColumnIndex? index = cell == null ? null : new RowColumnIndex(cell.RowIndex, cell.ColumnIndex);
            if (index == hoveredCell?.RowColumnIndex)
            {
                return;
            }

            if (hoveredCell != null)
            {
                CellExited?.Invoke(this, new DataGridCellExitedEventArgs(hoveredCell.RowColumnIndex, hoveredCell.RowData, hoveredCell.Column));
                ExecuteCommand(CellExitedCommand, CellExitedCommandParameter);
            }

            hoveredCell = cell == null ? null : new DataGridCellEnteredEventArgs(index!.Value, cell.RowData, cell.DataGridColumn);
            if (hoveredCell != null)
            {
                CellEntered?.Invoke(this, hoveredCell);
                ExecuteCommand(CellEnteredCommand, CellEnteredCommandParameter);
            }
        }

        /// <summary>
        /// Runs a cell command with its parameter, when it is set and can run.
        /// </summary>
        private static void ExecuteCommand(System.Windows.Input.ICommand? command, object? parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        /// <summary>
        /// Answers a tap on a cell: a tap on the select-all check box selects or clears every
        /// record; another header tap sorts by its column when sorting by tap is on; a
        /// caption tap expands or collapses its group when that is allowed.
        /// </summary>
        private void OnCellTapped(DataColumnBase cell)
        {
            if (cell.DataRow.RowType == RowType.HeaderRow && cell.Renderer is DataGridCheckBoxSelectorCellRenderer)
            {
                SelectionController?.HandleSelectAllTap();
            }
            else if (cell.DataRow.RowType == RowType.HeaderRow && SortingMode != DataGridSortingMode.None && SortingGestureType == DataGridSortingGestureType.Tap)
            {
                GridModel?.MakeSort(cell.DataGridColumn!);
            }
            else if (cell.DataRow.RowType == RowType.DefaultRow && cell.CellType == CellType.DefaultCell)
            {
                SelectionController?.HandleTap(new RowColumnIndex(cell.RowIndex, cell.ColumnIndex));
            }
            else if (cell.DataRow.RowData is Group group && AllowGroupExpandCollapse && cell.DataRow.RowType is RowType.CaptionRow or RowType.CaptionCoveredRow)
            {
                if (group.IsExpanded)
                {
                    GridModel?.CollapseGroup(group);
                }
                else
                {
                    GridModel?.ExpandGroup(group);
                }
            }
        }

        #endregion

        #region Property Changed Callbacks

        /// <summary>
        /// Refreshes the laid-out grid: every realised row shows its line anew at the next layout.
        /// </summary>
        private static void RefreshLayout(BindableObject bindable)
        {
            (bindable as SfDataGrid)?.VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Applies the grid's style and grid line settings anew to the realised rows and cells.
        /// </summary>
        private static void RefreshStyles(BindableObject bindable)
        {
            (bindable as SfDataGrid)?.RowGenerator.RefreshCellStyles();
        }

        /// <summary>
        /// Ends the open edit on its record, makes a new view over the new items source, generates
        /// the columns, rebuilds the rows and clears the edit history; the selection controller
        /// then drops the records the new source does not hold. A null or non-enumerable source
        /// leaves the grid without a view and without records.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.EndEdit();
            grid.UndoRedoController.ClearHistoryDueToGridChange();
            grid.GridModel!.UnWireEvents();
            grid.View?.Dispose();
            grid.View = newValue is IEnumerable source ? new CollectionViewAdv(source) : null;
            grid.GenerateColumns();
            grid.InitializeView();
            grid.GridModel.WireEvents();
            grid.GridModel.InitializeGrouping();
            grid.RefreshContainer();
            (grid.SelectionController as DataGridRowSelectionController)?.HandleCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset), CollectionChangedReason.SourceCollectionChanged);
        }

        /// <summary>
        /// Moves the grid from the old column collection to the new one.
        /// </summary>
        private static void OnColumnsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if (oldValue is ColumnCollection oldColumns)
            {
                oldColumns.CollectionChanged -= grid.OnColumnsCollectionChanged;
                oldColumns.ToList().ForEach(column => column.SetGrid(null));
            }

            if (newValue is ColumnCollection newColumns)
            {
                newColumns.CollectionChanged += grid.OnColumnsCollectionChanged;
                newColumns.ToList().ForEach(column => column.SetGrid(grid));
            }

            grid.RefreshContainer();
        }

        /// <summary>
        /// Generates the columns again under the new mode.
        /// </summary>
        private static void OnAutoGenerateColumnsModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.GenerateColumns();
            grid.RefreshColumns();
        }

        /// <summary>
        /// Sizes the columns again.
        /// </summary>
        private static void OnDefaultColumnWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Sizes the columns again.
        /// </summary>
        private static void OnColumnWidthModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Gives the record rows the new height.
        /// </summary>
        private static void OnRowHeightChanged(BindableObject bindable, object oldValue, object newValue) => (bindable as SfDataGrid)?.RefreshRowHeights();

        /// <summary>
        /// Gives the header row the new height.
        /// </summary>
        private static void OnHeaderRowHeightChanged(BindableObject bindable, object oldValue, object newValue) => (bindable as SfDataGrid)?.RefreshRowHeights();

        /// <summary>
        /// Applies the new style to the realised rows and cells.
        /// </summary>
        private static void OnDefaultStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is DataGridStyle style)
            {
                style.Parent = (SfDataGrid)bindable;
            }

            RefreshStyles(bindable);
        }

        /// <summary>
        /// Draws the record cells' grid lines anew.
        /// </summary>
        private static void OnGridLinesVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => RefreshStyles(bindable);

        /// <summary>
        /// Draws the header cells' grid lines anew.
        /// </summary>
        private static void OnHeaderGridLinesVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => RefreshStyles(bindable);

        /// <summary>
        /// Applies the row backgrounds anew, since the alternate rows change.
        /// </summary>
        private static void OnAlternationRowCountChanged(BindableObject bindable, object oldValue, object newValue) => RefreshStyles(bindable);

        /// <summary>
        /// Releases the selection controller that was replaced.
        /// </summary>
        private static void OnSelectionControllerChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (oldValue as DataGridSelectionController)?.Dispose();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AddNewRowPosition"/> changes.
        /// </summary>
        private static void OnAddNewRowPositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AddNewRowText"/> changes.
        /// </summary>
        private static void OnAddNewRowTextChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowDiagonalScrolling"/> changes.
        /// </summary>
        private static void OnAllowDiagonalScrollingChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowDraggingColumn"/> changes.
        /// </summary>
        private static void OnAllowDraggingColumnChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Ends the edit in progress when editing is turned off.
        /// </summary>
        private static void OnAllowEditingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if (!(bool)newValue)
            {
                grid.EndEdit();
            }
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowFiltering"/> changes.
        /// </summary>
        private static void OnAllowFilteringChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowGroupExpandCollapse"/> changes.
        /// </summary>
        private static void OnAllowGroupExpandCollapseChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowGrouping"/> changes.
        /// </summary>
        private static void OnAllowGroupingPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowLoadMore"/> changes.
        /// </summary>
        private static void OnAllowLoadMorePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowPullToRefresh"/> changes.
        /// </summary>
        private static void OnAllowPullToRefreshChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Shows the search toolbar above the rows while searching is allowed; hiding it ends the search.
        /// </summary>
        private static void OnAllowSearchingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if ((bool)newValue && grid.searchView == null)
            {
                grid.searchView = new DataGridSearchToolbarView(grid);
                grid.Children.Insert(0, grid.searchView);
            }
            else if (!(bool)newValue && grid.searchView != null)
            {
                grid.SearchController.ClearSearch();
                grid.Children.Remove(grid.searchView);
                grid.searchView.Dispose();
                grid.searchView = null;
            }

            grid.InvalidateMeasure();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowSwiping"/> changes.
        /// </summary>
        private static void OnAllowSwipingChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Forgets the edit history when undo is turned off.
        /// </summary>
        private static void OnAllowUndoRedoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bool)newValue)
            {
                ((SfDataGrid)bindable).UndoRedoController.ClearHistory();
            }
        }

        /// <summary>
        /// Lets the view expand or collapse the groups it makes from now on.
        /// </summary>
        private static void OnAutoExpandGroupsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if (grid.View != null)
            {
                grid.View.AutoExpandGroups = (bool)newValue;
            }
        }

        /// <summary>
        /// Has the view compute the new caption summary and the captions shown anew.
        /// </summary>
        private static void OnCaptionSummaryRowChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if (grid.View is CollectionViewAdv view)
            {
                view.CaptionSummaryRow = (DataGridSummaryRow)newValue;
                view.Refresh();
            }

            grid.GridModel?.OnCaptionSummaryRowChanged();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CaptionSummaryTemplate"/> changes.
        /// </summary>
        private static void OnCaptionSummaryTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ColumnChooserHeaderText"/> changes.
        /// </summary>
        private static void OnColumnChooserHeaderTextPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ColumnDragDropTemplate"/> changes.
        /// </summary>
        private static void OnColumnDragTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CurrentCell"/> changes.
        /// </summary>
        private static void OnCurrentCellChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CurrentRow"/> changes.
        /// </summary>
        private static void OnCurrentRowChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="DetailsViewDefaultStyle"/> changes.
        /// </summary>
        private static void OnDetailsViewDataGridStyleChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="DetailsViewDefinition"/> changes.
        /// </summary>
        private static void OnDetailsViewDefinitionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EditorSelectionBehavior"/> changes.
        /// </summary>
        private static void OnEditorSelectionBehaviorChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EmptyView"/> changes.
        /// </summary>
        private static void OnEmptyViewChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EmptyViewTemplate"/> changes.
        /// </summary>
        private static void OnEmptyViewTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Has the context menu made anew with or without separators.
        /// </summary>
        private static void OnEnableContextMenuSeparatorsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.contextMenuPresenter?.RecreateContextMenuContent();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EnableLiquidGlassEffect"/> changes.
        /// </summary>
        private static void OnEnableLiquidGlassEffectPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ExpanderColumnWidth"/> changes.
        /// </summary>
        private static void OnExpanderColumnWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FilterIconTemplate"/> changes.
        /// </summary>
        private static void OnFilterIconTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FilterRowPosition"/> changes.
        /// </summary>
        private static void OnFilterRowPositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Freezes the columns anew.
        /// </summary>
        private static void OnFooterFrozenColumnCountPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.UpdateFreezePaneColumns();
            grid.VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Freezes the rows anew.
        /// </summary>
        private static void OnFooterFrozenRowCountPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.UpdateFreezePaneRows();
            grid.VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Freezes the columns anew.
        /// </summary>
        private static void OnFrozenColumnCountPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.UpdateFreezePaneColumns();
            grid.VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Freezes the rows anew.
        /// </summary>
        private static void OnFrozenRowCountPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.UpdateFreezePaneRows();
            grid.VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="DataGridValidationMode"/> changes.
        /// </summary>
        private static void OnGridValidationPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Has the context menu made anew with the new group caption menu items.
        /// </summary>
        private static void OnGroupCaptionContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.contextMenuPresenter?.RecreateContextMenuContent();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupCaptionTextFormat"/> changes.
        /// </summary>
        private static void OnGroupCaptionTextFormatChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupColumnDescriptions"/> changes.
        /// </summary>
        private static void OnGroupColumnDescriptionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupDropAreaHeight"/> changes.
        /// </summary>
        private static void OnGroupDropAreaHeightPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupDropAreaText"/> changes.
        /// </summary>
        private static void OnGroupDropAreaTextPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupExpandCollapseTemplate"/> changes.
        /// </summary>
        private static void OnGroupExpandCollapseTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupRowHeight"/> changes.
        /// </summary>
        private static void OnGroupRowHeightChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Has the context menu made anew with the new group summary menu items.
        /// </summary>
        private static void OnGroupSummaryContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.contextMenuPresenter?.RecreateContextMenuContent();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupSummaryRows"/> changes.
        /// </summary>
        private static void OnGroupSummaryRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupSummaryTemplate"/> changes.
        /// </summary>
        private static void OnGroupSummaryTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupingMode"/> changes.
        /// </summary>
        private static void OnGroupingModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Has the context menu made anew with the new header menu items.
        /// </summary>
        private static void OnHeaderContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.contextMenuPresenter?.RecreateContextMenuContent();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="HideEmptyDataGridViewDefinition"/> changes.
        /// </summary>
        private static void OnHideEmptyDataGridViewDefinitionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="HorizontalOverScrollMode"/> changes.
        /// </summary>
        private static void OnHorizontalOverScrollModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Shows the scroll view's horizontal scroll bar as <see cref="HorizontalScrollBarVisibility"/> says.
        /// </summary>
        private static void OnHorizontalScrollBarVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => ((SfDataGrid)bindable).scroller.HorizontalScrollBarVisibility = (ScrollBarVisibility)newValue;

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="IndentColumnWidth"/> changes.
        /// </summary>
        private static void OnIndentColumnWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="IsBusy"/> changes.
        /// </summary>
        private static void OnIsBusyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Hands the new mode to the view.
        /// </summary>
        private static void OnLiveDataUpdateModePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if (grid.View != null)
            {
                grid.View.LiveDataUpdateMode = (LiveDataUpdateMode)newValue;
            }
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMoreCommand"/> changes.
        /// </summary>
        private static void OnLoadMoreCommandChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMoreOption"/> changes.
        /// </summary>
        private static void OnLoadMoreOptionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMorePosition"/> changes.
        /// </summary>
        private static void OnLoadMorePositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMoreView"/> changes.
        /// </summary>
        private static void OnLoadMoreViewChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="MaxSwipeOffset"/> changes.
        /// </summary>
        private static void OnMaxSwipeOffsetChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="MaxUndoRedoActions"/> changes.
        /// </summary>
        private static void OnMaxUndoRedoActionsChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="NavigationMode"/> changes.
        /// </summary>
        private static void OnNavigationModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="NewItemPlaceholderPosition"/> changes.
        /// </summary>
        private static void OnNewItemPlaceholderPositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="PullToRefreshCommand"/> changes.
        /// </summary>
        private static void OnPullToRefreshCommandChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Has the context menu made anew with the new record menu items.
        /// </summary>
        private static void OnRecordContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.contextMenuPresenter?.RecreateContextMenuContent();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ReuseRowsOnItemsSourceChange"/> changes.
        /// </summary>
        private static void OnReuseRowsOnItemsSourceChangeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="RowDragDropTemplate"/> changes.
        /// </summary>
        private static void OnRowDragTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="RowHeaderWidth"/> changes.
        /// </summary>
        private static void OnRowHeaderWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Lets the scroll view scroll the axes <see cref="ScrollOrientation"/> allows.
        /// </summary>
        private static void OnScrollOrientationChanged(BindableObject bindable, object oldValue, object newValue) => ((SfDataGrid)bindable).scroller.Orientation = (Microsoft.Maui.ScrollOrientation)newValue;

        /// <summary>
        /// Selects the record at <see cref="SelectedIndex"/> in the view through the selection
        /// controller; an index outside the view clears the selection.
        /// </summary>
        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.SelectionController?.SelectRecords(grid.View?.Records.ElementAtOrDefault((int)newValue)?.Data is object record ? new[] { record } : null);
        }

        /// <summary>
        /// Selects <see cref="SelectedRow"/> through the selection controller; null clears the selection.
        /// </summary>
        private static void OnSelectedRowChanged(BindableObject bindable, object oldValue, object newValue) =>
            ((SfDataGrid)bindable).SelectionController?.SelectRecords(newValue == null ? null : new[] { newValue });

        /// <summary>
        /// Selects the records of <see cref="SelectedRows"/> through the selection controller.
        /// </summary>
        private static void OnSelectedRowsChanged(BindableObject bindable, object oldValue, object newValue) =>
            ((SfDataGrid)bindable).SelectionController?.SelectRecords(newValue as IEnumerable);

        /// <summary>
        /// Keeps the selection to the new <see cref="SelectionMode"/>, as a selection set from code,
        /// and refreshes the laid-out grid.
        /// </summary>
        private static void OnSelectionModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.SelectionController?.SelectRecords(grid.SelectedRows as IEnumerable, false);
            RefreshLayout(bindable);
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SelectionUnit"/> changes.
        /// </summary>
        private static void OnSelectionUnitChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowColumnChooser"/> changes.
        /// </summary>
        private static void OnShowColumnChooserPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Shows or hides the grouped columns.
        /// </summary>
        private static void OnShowColumnWhenGroupedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.GridModel?.InitializeGrouping();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowDetailsViewIndentCell"/> changes.
        /// </summary>
        private static void OnShowDetailsViewIndentCellChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowRowHeader"/> changes.
        /// </summary>
        private static void OnShowRowHeaderChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowSortNumbers"/> changes.
        /// </summary>
        private static void OnShowSortNumbersChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowToolTip"/> changes.
        /// </summary>
        private static void OnShowToolTipPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShrinkWrapColumns"/> changes.
        /// </summary>
        private static void OnShrinkWrapColumnsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShrinkWrapRows"/> changes.
        /// </summary>
        private static void OnShrinkWrapRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SortColumnDescriptions"/> changes.
        /// </summary>
        private static void OnSortColumnDescriptionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SortIconTemplate"/> changes.
        /// </summary>
        private static void OnSortIconTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SortingMode"/> changes.
        /// </summary>
        private static void OnSortingModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="StackedHeaderRows"/> changes.
        /// </summary>
        private static void OnStackedHeaderRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SummaryCalculationMode"/> changes.
        /// </summary>
        private static void OnSummaryCalculationModePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SwipeOffsetMode"/> changes.
        /// </summary>
        private static void OnSwipeOffsetModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LeftSwipeTemplate"/> or <see cref="RightSwipeTemplate"/> changes.
        /// </summary>
        private static void OnSwipeTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Has the context menu made anew with the new table summary menu items.
        /// </summary>
        private static void OnTableSummaryContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SfDataGrid)?.contextMenuPresenter?.RecreateContextMenuContent();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TableSummaryRows"/> changes.
        /// </summary>
        private static void OnTableSummaryRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TableSummaryTemplate"/> changes.
        /// </summary>
        private static void OnTableSummaryTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TransitionType"/> changes.
        /// </summary>
        private static void OnTransitionTypeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="UnboundRows"/> changes.
        /// </summary>
        private static void OnUnboundRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="VerticalOverScrollMode"/> changes.
        /// </summary>
        private static void OnVerticalOverScrollModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Shows the scroll view's vertical scroll bar as <see cref="VerticalScrollBarVisibility"/> says.
        /// </summary>
        private static void OnVerticalScrollBarVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => ((SfDataGrid)bindable).scroller.VerticalScrollBarVisibility = (ScrollBarVisibility)newValue;
        #endregion
    }
}
