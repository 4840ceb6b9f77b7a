namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.Generic;
    using System.Linq;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Realises the rows of <see cref="SfDataGrid"/> that are in view. Rows that leave the view
    /// are set aside and used again for the lines that come into view.
    /// </summary>
    internal class RowGenerator
    {
        #region Fields

        private readonly SfDataGrid dataGrid;

        /// <summary>
        /// The multi row view definition the rows were made for.
        /// </summary>
        private DataGridMultiRowViewDefinition? multiRowViewDefinition;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RowGenerator"/> class.
        /// </summary>
        internal RowGenerator(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets every row made so far; rows set aside have the row index -1.
        /// </summary>
        internal List<DataRowBase> Items { get; } = new List<DataRowBase>();

        #endregion

        #region Methods

        /// <summary>
        /// Makes the realised rows match the row lines in view: rows whose line left the view are
        /// set aside, and each line in view gets a row (one set aside of its kind, or a new one)
        /// whose cells match the column lines in view.
        /// </summary>
        internal void EnsureRows(IReadOnlyList<VisibleLineInfo> rowLines, IReadOnlyList<VisibleLineInfo> columnLines)
        {
            var definition = dataGrid.MultiRowViewDefinition;
            if (definition != null)
            {
                // A multi row view places every column inside the row itself, so every column
                // line gets a cell.
                definition.Validate(dataGrid.Columns);
                columnLines = Enumerable.Range(0, dataGrid.VisualContainer.ColumnCount)
                    .Select(index => new VisibleLineInfo(index, index, 0, dataGrid.VisualContainer.ColumnWidths.GetLineExtent(index), false, false)).ToList();
            }

            if (!ReferenceEquals(definition, multiRowViewDefinition))
            {
                // The rows are made again as views of the new kind, at the new heights.
                multiRowViewDefinition = definition;
                Items.ForEach(row => dataGrid.VisualContainer.Children.Remove(row.RowElement));
                Items.Clear();
                dataGrid.RefreshRowHeights();
                rowLines = dataGrid.VisualContainer.ScrollRows.GetVisibleLines();
            }

            var lineIndexes = new HashSet<int>(rowLines.Select(line => line.LineIndex));
            foreach (var row in Items)
            {
                if (row.RowIndex >= 0 && !lineIndexes.Contains(row.RowIndex))
                {
                    row.Recycle();
                }
            }

            foreach (var line in rowLines)
            {
                var row = Items.FirstOrDefault(item => item.RowIndex == line.LineIndex);
                if (row == null)
                {
                    var rowType = GetRowType(line.LineIndex);
                    row = Items.FirstOrDefault(item => item.RowIndex < 0 && item.RowType == rowType);
                    if (row == null)
                    {
                        row = new DataRowBase(dataGrid, rowType);
                        Items.Add(row);
                        dataGrid.VisualContainer.Children.Add(row.RowElement);
                    }

                    row.RowIndex = line.LineIndex;
                    row.RowRegion = line.IsHeader ? RowRegion.Header : RowRegion.Body;
                    var recordIndex = GridIndexResolver.ResolveToRecordIndex(dataGrid, line.LineIndex);
                    row.RowData = recordIndex >= 0 ? dataGrid.View!.Records[recordIndex].Data : null;
                    row.IsEnsured = false;
                    row.RowElement.IsVisible = true;
                }

                row.EnsureColumns(columnLines);
            }
        }

        /// <summary>
        /// Shows the values of one column anew in every realised row.
        /// </summary>
        internal void RefreshColumnCells(DataGridColumn column)
        {
            foreach (var dataColumn in Items.SelectMany(row => row.VisibleColumns))
            {
                if (dataColumn.ColumnIndex >= 0 && ReferenceEquals(dataColumn.DataGridColumn, column))
                {
                    dataColumn.Refresh();
                }
            }
        }

        /// <summary>
        /// Shows the header texts anew.
        /// </summary>
        internal void RefreshHeaderCells()
        {
            foreach (var dataColumn in Items.Where(row => row.RowType == RowType.HeaderRow).SelectMany(row => row.VisibleColumns))
            {
                if (dataColumn.ColumnIndex >= 0)
                {
                    dataColumn.Refresh();
                }
            }
        }

        /// <summary>
        /// Applies the grid's style and settings anew to every realised row and cell.
        /// </summary>
        internal void RefreshCellStyles()
        {
            foreach (var row in Items)
            {
                row.RowElement.UpdateRowStyle();
                row.VisibleColumns.ForEach(column => column.ColumnElement.UpdateCellStyle());
            }
        }

        /// <summary>
        /// Gets the kind of row that stands on a row line.
        /// </summary>
        private RowType GetRowType(int rowIndex)
        {
            return rowIndex == GridIndexResolver.GetHeaderIndex(dataGrid) ? RowType.HeaderRow : RowType.DefaultRow;
        }

        #endregion
    }
}
