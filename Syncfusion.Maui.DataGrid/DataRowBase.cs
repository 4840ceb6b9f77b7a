namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.Generic;
    using System.Linq;
    using Syncfusion.Maui.Data;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Represents one realised row of <see cref="SfDataGrid"/>: the row line it stands on, the
    /// record (or group, summary or unbound row) it shows, and its realised cells.
    /// </summary>
    public class DataRowBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataRowBase"/> class.
        /// </summary>
        internal DataRowBase(SfDataGrid dataGrid, RowType rowType)
        {
            DataGrid = dataGrid;
            RowType = rowType;
            var multiRowView = dataGrid.MultiRowViewDefinition != null;
            RowElement = rowType == RowType.HeaderRow
                ? (multiRowView ? new DataGridMultiRowHeaderView() : new DataGridHeaderRow())
                : (multiRowView ? new DataGridMultiRowView() : new DataGridRow());
            RowElement.DataGrid = dataGrid;
            RowElement.DataRow = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the grid the row belongs to.
        /// </summary>
        public SfDataGrid DataGrid { get; }

        /// <summary>
        /// Gets the kind of the row.
        /// </summary>
        public RowType RowType { get; internal set; }

        /// <summary>
        /// Gets the row line the row stands on, or -1 while the row is not in use.
        /// </summary>
        public int RowIndex { get; internal set; } = -1;

        /// <summary>
        /// Gets what the row shows: a record, a <see cref="Group"/>, a
        /// <see cref="SummaryRecordEntry"/> or a <see cref="DataGridUnboundRow"/>.
        /// </summary>
        public object? RowData { get; internal set; }

        /// <summary>
        /// Gets the part of the grid the row stands in.
        /// </summary>
        internal RowRegion RowRegion { get; set; }

        /// <summary>
        /// Gets the realised cells of the row.
        /// </summary>
        public List<DataColumnBase> VisibleColumns { get; } = new List<DataColumnBase>();

        /// <summary>
        /// Gets the view of the row.
        /// </summary>
        public DataGridRow RowElement { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the cells show the current row data. It is
        /// cleared when the row moves to another line, so every cell is prepared again.
        /// </summary>
        internal bool IsEnsured { get; set; }

        /// <summary>
        /// Gets a value indicating whether a cell of the row is being edited.
        /// </summary>
        internal bool IsEditing => VisibleColumns.Any(column => column.IsEditing);

        /// <summary>
        /// Gets a value indicating whether style updates wait for <see cref="ResumeUpdateStyle"/>.
        /// </summary>
        private bool IsStyleSuspended { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the width of a column line.
        /// </summary>
        internal double GetColumnSize(int index, bool lineNull)
        {
            return DataGrid.VisualContainer.ColumnWidths.GetLineExtent(index);
        }

        /// <summary>
        /// Makes the row's cells match the column lines in view: cells of lines that left the
        /// view are set aside, and each line in view gets a cell showing the row's data. A cell stays
        /// on its line while the line is in view, and one in edit keeps its editor; when the line
        /// leaves, the edit ends and commits to the row's record.
        /// </summary>
        internal void EnsureColumns(IReadOnlyList<VisibleLineInfo> columnLines)
        {
            var plan = GetCellPlan(columnLines);
            foreach (var column in VisibleColumns)
            {
                if (column.ColumnIndex >= 0 && !plan.Any(cell => cell.ColumnIndex == column.ColumnIndex))
                {
                    if (column.IsEditing)
                    {
                        DataGrid.EndEdit();
                    }

                    column.ColumnIndex = -1;
                    column.ColumnElement.IsVisible = false;
                }
            }

            foreach (var cell in plan)
            {
                var dataColumn = VisibleColumns.FirstOrDefault(column => column.ColumnIndex == cell.ColumnIndex);
                if (dataColumn != null && (IsEnsured || dataColumn.IsEditing))
                {
                    dataColumn.LastColumnIndex = cell.LastColumnIndex;
                    continue;
                }

                dataColumn ??= VisibleColumns.FirstOrDefault(column => column.ColumnIndex < 0);
                if (dataColumn == null)
                {
                    dataColumn = new DataColumnBase(this);
                    VisibleColumns.Add(dataColumn);
                    RowElement.Children.Add(dataColumn.ColumnElement);
                }

                dataColumn.ColumnIndex = cell.ColumnIndex;
                dataColumn.LastColumnIndex = cell.LastColumnIndex;
                dataColumn.ColumnElement.IsVisible = true;
                dataColumn.Prepare(cell.Column, cell.CellType, cell.RendererKey);
            }

            IsEnsured = true;
            RowElement.UpdateRowStyle();
        }

        /// <summary>
        /// Shows the row's style anew, for example after its line moved.
        /// </summary>
        internal void RefreshRowInfo()
        {
            if (!IsStyleSuspended)
            {
                RowElement.UpdateRowStyle();
            }
        }

        /// <summary>
        /// Shows the row's data anew in every realised cell.
        /// </summary>
        internal void UpdateRow()
        {
            VisibleColumns.Where(column => column.ColumnIndex >= 0).ToList().ForEach(column => column.RefreshCellValue());
        }

        /// <summary>
        /// Holds style updates back until <see cref="ResumeUpdateStyle"/>.
        /// </summary>
        internal void SuspendUpdateStyle() => IsStyleSuspended = true;

        /// <summary>
        /// Lets style updates through again.
        /// </summary>
        internal void ResumeUpdateStyle() => IsStyleSuspended = false;

        /// <summary>
        /// Called after the row moved to another line: the cells are arranged on the new line at
        /// the next layout.
        /// </summary>
        internal void OnRowIndexChanged()
        {
            RowElement.InvalidateMeasure();
        }

        /// <summary>
        /// Sets the row aside, so it can stand on another line later; an edit in the row is ended
        /// first and commits to the row's record, so the editor never shows on another record.
        /// </summary>
        internal void Recycle()
        {
            if (IsEditing)
            {
                DataGrid.EndEdit();
            }

            RowIndex = -1;
            RowData = null;
            IsEnsured = false;
            RowElement.IsVisible = false;
        }

        /// <summary>
        /// Works out the cells the row has on the column lines in view: a row header cell on the
        /// row header line, indent cells on the indent lines, one cell spanning the lines of a caption or summary shown in one piece,
        /// and otherwise one cell per column with the renderer its row kind needs.
        /// </summary>
        private List<(int ColumnIndex, int LastColumnIndex, CellType CellType, string RendererKey, DataGridColumn? Column)> GetCellPlan(IReadOnlyList<VisibleLineInfo> columnLines)
        {
            var plan = new List<(int, int, CellType, string, DataGridColumn?)>();
            int start = GridIndexResolver.GetStartColumnIndex(DataGrid);
            int rowHeaderCount = DataGrid.ShowRowHeader ? 1 : 0;
            int lastLine = DataGrid.VisualContainer.ColumnCount - 1;
            int coveredFrom = RowType == RowType.CaptionCoveredRow ? rowHeaderCount + System.Math.Max(0, ((RowData as Group)?.Level ?? 1) - 1)
                : RowType == RowType.TableSummaryCoveredRow ? rowHeaderCount : -1;
            if (coveredFrom >= 0 && columnLines.Any(line => line.LineIndex >= coveredFrom))
            {
                var firstColumn = DataGrid.Columns.FirstOrDefault(column => column.Visible);
                var isCaption = RowType == RowType.CaptionCoveredRow;
                plan.Add((coveredFrom, lastLine, isCaption ? CellType.CaptionSummaryCell : CellType.SummaryCell, isCaption && DataGrid.CaptionSummaryRow == null ? "CaptionSummary" : "Summary", firstColumn));
            }

            int firstDataLine = columnLines.Where(line => line.LineIndex >= start).Select(line => line.LineIndex).DefaultIfEmpty(-1).First();
            foreach (var line in columnLines)
            {
                if (coveredFrom >= 0 && line.LineIndex >= coveredFrom)
                {
                    continue;
                }

                if (line.LineIndex < rowHeaderCount)
                {
                    plan.Add((line.LineIndex, line.LineIndex, CellType.RowHeaderCell, "RowHeader", null));
                    continue;
                }

                if (line.LineIndex < start)
                {
                    plan.Add((line.LineIndex, line.LineIndex, CellType.IndentCell, "Indent", null));
                    continue;
                }

                var gridColumnIndex = GridIndexResolver.ResolveToGridVisibleColumnIndex(DataGrid, line.LineIndex);
                if (gridColumnIndex < 0)
                {
                    continue;
                }

                var column = DataGrid.Columns[gridColumnIndex];
                switch (RowType)
                {
                    case RowType.HeaderRow:
                        plan.Add((line.LineIndex, line.LineIndex, CellType.HeaderCell, column is DataGridCheckBoxSelectorColumn { AllowCheckboxOnHeader: true } ? column.CellType : "Header", column));
                        break;
                    case RowType.CaptionRow:
                        bool isCaptionCell = line.LineIndex == firstDataLine;
                        plan.Add((line.LineIndex, line.LineIndex, isCaptionCell ? CellType.CaptionSummaryCell : CellType.SummaryCell, isCaptionCell ? "CaptionSummary" : "Summary", column));
                        break;
                    case RowType.TableSummaryRow:
                    case RowType.GroupSummaryRow:
                        plan.Add((line.LineIndex, line.LineIndex, CellType.SummaryCell, "Summary", column));
                        break;
                    case RowType.UnboundRow:
                        plan.Add((line.LineIndex, line.LineIndex, CellType.UnboundCell, "Unbound", column));
                        break;
                    default:
                        plan.Add((line.LineIndex, line.LineIndex, CellType.DefaultCell, column.CellType, column));
                        break;
                }
            }

            return plan;
        }

        #endregion
    }

    /// <summary>
    /// Represents a row whose caption or summary is shown by one cell over several columns.
    /// </summary>
    public class SpannedDataRow : DataRowBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpannedDataRow"/> class.
        /// </summary>
        internal SpannedDataRow(SfDataGrid dataGrid, RowType rowType)
            : base(dataGrid, rowType)
        {
        }
    }
}
