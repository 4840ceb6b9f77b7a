namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.Generic;
    using System.Linq;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Represents one realised row of <see cref="SfDataGrid"/>: the row line it stands on, the
    /// record it shows, and its realised cells.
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
        /// Gets the record the row shows.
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
        /// Gets or sets a value indicating whether the cells show the current record. It is
        /// cleared when the row moves to another line, so every cell is prepared again.
        /// </summary>
        internal bool IsEnsured { get; set; }

        /// <summary>
        /// Gets a value indicating whether a cell of the row is being edited.
        /// </summary>
        internal bool IsEditing => VisibleColumns.Any(column => column.IsEditing);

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
        /// view are set aside, and each line in view gets a cell showing the row's record.
        /// </summary>
        internal void EnsureColumns(IReadOnlyList<VisibleLineInfo> columnLines)
        {
            var lineIndexes = new HashSet<int>(columnLines.Select(line => line.LineIndex));
            foreach (var column in VisibleColumns)
            {
                if (column.ColumnIndex >= 0 && (!lineIndexes.Contains(column.ColumnIndex) || !IsEnsured))
                {
                    column.ColumnIndex = -1;
                    column.ColumnElement.IsVisible = false;
                }
            }

            foreach (var line in columnLines)
            {
                var gridColumnIndex = GridIndexResolver.ResolveToGridVisibleColumnIndex(DataGrid, line.LineIndex);
                if (gridColumnIndex < 0 || VisibleColumns.Any(column => column.ColumnIndex == line.LineIndex))
                {
                    continue;
                }

                var dataColumn = VisibleColumns.FirstOrDefault(column => column.ColumnIndex < 0);
                if (dataColumn == null)
                {
                    dataColumn = new DataColumnBase(this);
                    VisibleColumns.Add(dataColumn);
                    RowElement.Children.Add(dataColumn.ColumnElement);
                }

                dataColumn.ColumnIndex = line.LineIndex;
                dataColumn.ColumnElement.IsVisible = true;
                dataColumn.Prepare(DataGrid.Columns[gridColumnIndex]);
            }

            IsEnsured = true;
            RowElement.UpdateRowStyle();
        }

        /// <summary>
        /// Sets the row aside, so it can stand on another line later.
        /// </summary>
        internal void Recycle()
        {
            RowIndex = -1;
            RowData = null;
            IsEnsured = false;
            RowElement.IsVisible = false;
        }

        #endregion
    }
}
