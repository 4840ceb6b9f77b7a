namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Defines the modes that decide the width of the columns in the data grid.
    /// </summary>
    public enum ColumnWidthMode
    {
        /// <summary>
        /// No sizing is applied; columns take the default column width.
        /// </summary>
        None,

        /// <summary>
        /// Columns are sized automatically to fit their content.
        /// </summary>
        Auto,

        /// <summary>
        /// Columns share the available width so that they fill the view.
        /// </summary>
        Fill,

        /// <summary>
        /// Columns are sized to fit the header text.
        /// </summary>
        FitByHeader,

        /// <summary>
        /// Columns are sized to fit the cell contents.
        /// </summary>
        FitByCell,

        /// <summary>
        /// Columns are sized to fit both the header text and the cell contents.
        /// </summary>
        FitByHeaderAndCell,

        /// <summary>
        /// Columns are sized to fit the view, with the last column taking the remaining width along with the header.
        /// </summary>
        FitWithHeaderAndLastRow,
    }

    /// <summary>
    /// Defines when the columns are generated automatically.
    /// </summary>
    public enum AutoGenerateColumnsMode
    {
        /// <summary>
        /// Columns are not generated automatically.
        /// </summary>
        None,

        /// <summary>
        /// Columns are generated again when the items source changes, replacing the existing ones.
        /// </summary>
        Reset,
    }

    /// <summary>
    /// Defines how the columns are generated for the properties of a custom type.
    /// </summary>
    public enum AutoGenerateColumnsModeForCustomType
    {
        /// <summary>
        /// A single column is generated for the custom type property itself.
        /// </summary>
        Parent,
    }

    /// <summary>
    /// Defines which grid lines are drawn between rows and columns.
    /// </summary>
    public enum GridLinesVisibility
    {
        /// <summary>
        /// No grid lines are drawn.
        /// </summary>
        None,

        /// <summary>
        /// Only horizontal grid lines are drawn.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Only vertical grid lines are drawn.
        /// </summary>
        Vertical,

        /// <summary>
        /// Both horizontal and vertical grid lines are drawn.
        /// </summary>
        Both,
    }

    /// <summary>
    /// Defines the position of the filter row in the data grid.
    /// </summary>
    public enum DataGridFilterRowPosition
    {
        /// <summary>
        /// The filter row is not shown.
        /// </summary>
        None,
    }

    /// <summary>
    /// Defines the tap action that starts editing a cell.
    /// </summary>
    public enum DataGridTapAction
    {
        /// <summary>
        /// Editing starts when the cell is double tapped.
        /// </summary>
        OnDoubleTap,

        /// <summary>
        /// Editing starts when the cell is tapped.
        /// </summary>
        OnTap,
    }

    /// <summary>
    /// Defines when the new width of a resized column is applied.
    /// </summary>
    public enum DataGridColumnResizeMode
    {
        /// <summary>
        /// The new width is applied when the touch is released.
        /// </summary>
        OnTouchUp,
    }

    /// <summary>
    /// Defines when the new height of a resized row is applied.
    /// </summary>
    public enum DataGridRowResizeMode
    {
        /// <summary>
        /// The new height is applied when the touch is released.
        /// </summary>
        OnTouchUp,

        /// <summary>
        /// The new height is applied while the pointer moves.
        /// </summary>
        OnMoved,
    }

    /// <summary>
    /// Defines where the load more view is displayed.
    /// </summary>
    public enum DataGridLoadMorePosition
    {
        /// <summary>
        /// The load more view is displayed at the bottom of the data grid.
        /// </summary>
        Bottom,
    }

    /// <summary>
    /// Defines how loading more records is triggered.
    /// </summary>
    public enum DataGridLoadMoreOption
    {
        /// <summary>
        /// More records are loaded only when the user asks for them.
        /// </summary>
        Manual,
    }

    /// <summary>
    /// Defines how many columns can be sorted at a time.
    /// </summary>
    public enum DataGridSortingMode
    {
        /// <summary>
        /// Sorting is disabled.
        /// </summary>
        None,

        /// <summary>
        /// Only one column can be sorted at a time.
        /// </summary>
        Single,

        /// <summary>
        /// Several columns can be sorted at a time.
        /// </summary>
        Multiple,
    }

    /// <summary>
    /// Defines the gesture on a column header that sorts the records.
    /// </summary>
    public enum DataGridSortingGestureType
    {
        /// <summary>
        /// Records are sorted when the column header is tapped.
        /// </summary>
        Tap,
    }

    /// <summary>
    /// Defines how the current cell moves during keyboard navigation.
    /// </summary>
    public enum DataGridNavigationMode
    {
        /// <summary>
        /// Navigation moves from cell to cell.
        /// </summary>
        Cell,

        /// <summary>
        /// Navigation moves from row to row.
        /// </summary>
        Row,
    }

    /// <summary>
    /// Defines whether selection is allowed and how many items can be selected.
    /// </summary>
    public enum DataGridSelectionMode
    {
        /// <summary>
        /// Selection is disabled.
        /// </summary>
        None,

        /// <summary>
        /// One row is selected at a time.
        /// </summary>
        Single,

        /// <summary>
        /// A single item can be selected, and selecting it again deselects it.
        /// </summary>
        SingleDeselect,

        /// <summary>
        /// Several items can be selected, each tap toggling one item.
        /// </summary>
        Multiple,

        /// <summary>
        /// Several items can be selected with the help of the Shift and Ctrl keys.
        /// </summary>
        Extended,
    }

    /// <summary>
    /// Defines the unit, row or cell, that selection applies to.
    /// </summary>
    public enum DataGridSelectionUnit
    {
        /// <summary>
        /// Whole rows are selected.
        /// </summary>
        Row,

        /// <summary>
        /// Single cells are selected.
        /// </summary>
        Cell,

        /// <summary>
        /// Rows or cells are selected, depending on where the selection starts.
        /// </summary>
        Any,
    }

    /// <summary>
    /// Defines how the records are grouped.
    /// </summary>
    public enum GroupingMode
    {
        /// <summary>
        /// Each record is placed in one group.
        /// </summary>
        Single,
    }

    /// <summary>
    /// Defines what happens to an edited cell when the focus leaves it.
    /// </summary>
    public enum DataGridLostFocusBehavior
    {
        /// <summary>
        /// The cell stays in edit state when the focus is lost.
        /// </summary>
        Default,

        /// <summary>
        /// The edit is committed when the focus is lost.
        /// </summary>
        CommitEdit,
    }

    /// <summary>
    /// Defines how the swipe offset of a row is calculated.
    /// </summary>
    public enum DataGridSwipeOffsetMode
    {
        /// <summary>
        /// The swipe offset is taken from the maximum swipe offset property.
        /// </summary>
        Custom,

        /// <summary>
        /// The swipe offset follows the size of the row.
        /// </summary>
        RowSize,

        /// <summary>
        /// The swipe offset follows the size of the device.
        /// </summary>
        DeviceSize,
    }

    /// <summary>
    /// Defines the vertical over scroll behavior of the data grid.
    /// </summary>
    public enum DataGridVerticalOverScrollMode
    {
        /// <summary>
        /// The content bounces back when scrolled beyond its vertical edges.
        /// </summary>
        Bounce,
    }

    /// <summary>
    /// Defines the horizontal over scroll behavior of the data grid.
    /// </summary>
    public enum DataGridHorizontalOverScrollMode
    {
        /// <summary>
        /// The content bounces back when scrolled beyond its horizontal edges.
        /// </summary>
        Bounce,
    }

    /// <summary>
    /// Defines the behavior performed on copy.
    /// </summary>
    public enum DataGridCopyOption
    {
        /// <summary>
        /// The selected data is copied to the clipboard.
        /// </summary>
        CopyData,

        /// <summary>
        /// The selected data is cut to the clipboard.
        /// </summary>
        CutData,
    }

    /// <summary>
    /// Defines the behavior performed on paste.
    /// </summary>
    public enum DataGridPasteOption
    {
        /// <summary>
        /// The clipboard data is pasted into the selection.
        /// </summary>
        PasteData,
    }

    /// <summary>
    /// Defines when the edited values are validated.
    /// </summary>
    internal enum DataGridValidationMode
    {
        /// <summary>
        /// No validation is performed.
        /// </summary>
        None,
    }

    /// <summary>
    /// Defines whether the add new row is shown and where it is placed.
    /// </summary>
    public enum DataGridAddNewRowPosition
    {
        /// <summary>
        /// The add new row is not shown.
        /// </summary>
        None,

        /// <summary>
        /// The add new row is placed at the top of the records and scrolls with them.
        /// </summary>
        Top,

        /// <summary>
        /// The add new row is placed at the top of the records and stays frozen.
        /// </summary>
        FixedTop,

        /// <summary>
        /// The add new row is placed at the bottom of the records.
        /// </summary>
        Bottom,
    }

    /// <summary>
    /// Defines how the data grid scrolls its content.
    /// </summary>
    public enum DataGridScrollingMode
    {
        /// <summary>
        /// The content scrolls pixel by pixel.
        /// </summary>
        Pixel,
    }

    /// <summary>
    /// Defines how the text of an editor is selected when editing starts.
    /// </summary>
    public enum DataGridEditorSelectionBehavior
    {
        /// <summary>
        /// The whole text of the editor is selected.
        /// </summary>
        SelectAll,
    }

    /// <summary>
    /// Defines where an unbound row is placed.
    /// </summary>
    public enum DataGridUnboundRowPosition
    {
        /// <summary>
        /// The unbound row has no position.
        /// </summary>
        None,

        /// <summary>
        /// The unbound row is placed above the records and scrolls with them.
        /// </summary>
        Top,

        /// <summary>
        /// The unbound row is placed above the records and stays frozen.
        /// </summary>
        FixedTop,

        /// <summary>
        /// The unbound row is placed below the records and scrolls with them.
        /// </summary>
        Bottom,

        /// <summary>
        /// The unbound row is placed below the records and stays frozen.
        /// </summary>
        FixedBottom,
    }

    /// <summary>
    /// Defines where a table summary row is placed.
    /// </summary>
    public enum SummaryRowPosition
    {
        /// <summary>
        /// The summary row is placed at the top of the data grid.
        /// </summary>
        Top,

        /// <summary>
        /// The summary row is placed at the bottom of the data grid.
        /// </summary>
        Bottom,
    }

    /// <summary>
    /// Defines the kinds of rows in the data grid.
    /// </summary>
    public enum RowType
    {
        /// <summary>
        /// Stands for any kind of row.
        /// </summary>
        Any,

        /// <summary>
        /// A row that shows a record.
        /// </summary>
        DefaultRow,

        /// <summary>
        /// The row that shows the column headers.
        /// </summary>
        HeaderRow,

        /// <summary>
        /// A row that shows stacked headers above the column headers.
        /// </summary>
        StackedHeaderRow,

        /// <summary>
        /// A row that shows the caption of a group.
        /// </summary>
        CaptionRow,

        /// <summary>
        /// A caption row whose content spans several columns.
        /// </summary>
        CaptionCoveredRow,

        /// <summary>
        /// A row that shows the summary of a group.
        /// </summary>
        GroupSummaryRow,

        /// <summary>
        /// A row that shows the summary of the whole table.
        /// </summary>
        TableSummaryRow,

        /// <summary>
        /// A table summary row whose content spans several columns.
        /// </summary>
        TableSummaryCoveredRow,

        /// <summary>
        /// A row that is not bound to the items source.
        /// </summary>
        UnboundRow,
    }

    /// <summary>
    /// Defines the region of the data grid that a row belongs to.
    /// </summary>
    internal enum RowRegion
    {
        /// <summary>
        /// The header region above the records.
        /// </summary>
        Header,

        /// <summary>
        /// The body region that holds the records.
        /// </summary>
        Body,
    }

    /// <summary>
    /// Defines the kinds of special cells in the data grid.
    /// </summary>
    internal enum CellType
    {
        /// <summary>
        /// A cell that indents grouped rows.
        /// </summary>
        IndentCell,

        /// <summary>
        /// A cell of the row header column.
        /// </summary>
        RowHeaderCell,

        /// <summary>
        /// A cell of the header row.
        /// </summary>
        HeaderCell,

        /// <summary>
        /// A cell that shows a record value.
        /// </summary>
        DefaultCell,

        /// <summary>
        /// A cell that shows a group caption.
        /// </summary>
        CaptionSummaryCell,

        /// <summary>
        /// A cell that shows a summary value.
        /// </summary>
        SummaryCell,

        /// <summary>
        /// A cell of an unbound row.
        /// </summary>
        UnboundCell,
    }

    /// <summary>
    /// Defines the stages of an interactive operation such as row resizing.
    /// </summary>
    public enum DataGridProgressState
    {
        /// <summary>
        /// The operation is starting.
        /// </summary>
        Starting,

        /// <summary>
        /// The operation is in progress.
        /// </summary>
        Progressing,

        /// <summary>
        /// The operation has completed.
        /// </summary>
        Completed,
    }

    /// <summary>
    /// Defines the scroll states of the data grid.
    /// </summary>
    public enum DataGridScrollState
    {
        /// <summary>
        /// The data grid is not scrolling.
        /// </summary>
        Idle,
    }

    /// <summary>
    /// Defines the states of a checkbox.
    /// </summary>
    public enum CheckState
    {
        /// <summary>
        /// The checkbox is unchecked.
        /// </summary>
        Unchecked,

        /// <summary>
        /// The checkbox is checked.
        /// </summary>
        Checked,
    }

    /// <summary>
    /// Defines the conditions used to filter records through the filter row.
    /// </summary>
    public enum FilterRowCondition
    {
        /// <summary>
        /// Records whose value equals the filter value are shown.
        /// </summary>
        Equals,
    }

    /// <summary>
    /// Defines how a percent column shows and edits its values.
    /// </summary>
    public enum DataGridPercentEditMode
    {
        /// <summary>
        /// The value is multiplied by 100 before it is shown, so 0.25 shows as 25.00%.
        /// </summary>
        PercentMode,

        /// <summary>
        /// The value is shown as it is, so 0.25 shows as 0.25%.
        /// </summary>
        DecimalMode,
    }

    /// <summary>
    /// Defines how the search text is matched against the cell values.
    /// </summary>
    public enum DataGridSearchType
    {
        /// <summary>
        /// Cells that contain the search text match.
        /// </summary>
        Contains,

        /// <summary>
        /// Cells that start with the search text match.
        /// </summary>
        StartsWith,

        /// <summary>
        /// Cells that end with the search text match.
        /// </summary>
        EndsWith,
    }

    /// <summary>
    /// Defines the kinds of context menus of the data grid.
    /// </summary>
    internal enum ContextMenuType
    {
        /// <summary>
        /// The context menu of the column headers.
        /// </summary>
        Header,

        /// <summary>
        /// The context menu of the record rows.
        /// </summary>
        Record,

        /// <summary>
        /// The context menu of the table summary rows.
        /// </summary>
        TableSummary,

        /// <summary>
        /// The context menu of the group summary rows.
        /// </summary>
        GroupSummary,

        /// <summary>
        /// The context menu of the group caption rows.
        /// </summary>
        GroupCaption,
    }

    /// <summary>
    /// Defines the reasons for which the selection is processed.
    /// </summary>
    internal enum SelectionReason
    {
        /// <summary>
        /// The selection is processed because a key was pressed.
        /// </summary>
        KeyPressed,

        /// <summary>
        /// The selection is processed because a cell was tapped.
        /// </summary>
        PointerReleased,
    }

    /// <summary>
    /// Defines the data grid operations that the selection controller is told about.
    /// </summary>
    internal enum GridOperation
    {
        /// <summary>
        /// The records were sorted.
        /// </summary>
        Sorting,

        /// <summary>
        /// The records were grouped or ungrouped.
        /// </summary>
        Grouping,

        /// <summary>
        /// The unbound rows were changed.
        /// </summary>
        UnboundDataRow,
    }

    /// <summary>
    /// Defines the reasons for which the selection controller handles a collection change.
    /// </summary>
    internal enum CollectionChangedReason
    {
        /// <summary>
        /// The items source collection changed.
        /// </summary>
        SourceCollectionChanged,

        /// <summary>
        /// The collection of records in the view changed.
        /// </summary>
        RecordCollectionChanged,
    }
}
