namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.Generic;
    using System.Linq;
    using Syncfusion.Maui.Data;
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

            var blocks = GetRowBlocks();
            foreach (var line in rowLines)
            {
                var (rowType, rowData) = GetRowInfo(line.LineIndex, blocks);
                var row = Items.FirstOrDefault(item => item.RowIndex == line.LineIndex);
                if (row != null && (row.RowType != rowType || !ReferenceEquals(row.RowData, rowData)))
                {
                    // The line now shows something else, for example after a group collapsed.
                    row.Recycle();
                    row = null;
                }

                if (row == null)
                {
                    row = Items.FirstOrDefault(item => item.RowIndex < 0 && item.RowType == rowType);
                    if (row == null)
                    {
                        row = rowType == RowType.CaptionCoveredRow || rowType == RowType.TableSummaryCoveredRow
                            ? new SpannedDataRow(dataGrid, rowType)
                            : new DataRowBase(dataGrid, rowType);
                        Items.Add(row);
                    }

                    row.RowIndex = line.LineIndex;
                    row.RowRegion = line.IsHeader ? RowRegion.Header : RowRegion.Body;
                    row.RowData = rowData;
                    row.IsEnsured = false;
                }

                if (!dataGrid.VisualContainer.Children.Contains(row.RowElement))
                {
                    dataGrid.VisualContainer.Children.Add(row.RowElement);
                }

                row.RowElement.IsVisible = true;
                row.EnsureColumns(columnLines);
            }

            Items.Where(row => row.RowIndex < 0).ToList().ForEach(row => row.Recycle());
        }

        /// <summary>
        /// Gets the number of table summary rows at a position.
        /// </summary>
        internal int GetTableSummaryCount(SummaryRowPosition position)
        {
            return dataGrid.View == null ? 0 : dataGrid.TableSummaryRows.Count(row => row.Position == position);
        }

        /// <summary>
        /// Moves the covered range of a stacked header row by a number of column lines.
        /// </summary>
        internal void UpdateStackedHeaderCoveredRow(SpannedDataRow? row, int increasedIndexValue)
        {
            row?.VisibleColumns.Where(column => column.ColumnIndex >= 0).ToList().ForEach(column =>
            {
                column.ColumnIndex += increasedIndexValue;
                column.LastColumnIndex += increasedIndexValue;
            });
        }

        /// <summary>
        /// Gives a row line a height of its own and lays the rows out again.
        /// </summary>
        internal void SetRowHeight(int rowIndex, double height)
        {
            dataGrid.VisualContainer.RowHeights[rowIndex] = height;
            dataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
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
                    dataColumn.RefreshCellValue();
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
                    dataColumn.RefreshCellValue();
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
        /// Gets what the lines below the header row show, block by block from the top: the
        /// frozen top unbound rows, the top table summaries, the top unbound rows, the view's
        /// records (or groups, records and group summaries), the bottom unbound rows, the bottom
        /// table summaries and the frozen bottom unbound rows.
        /// </summary>
        private List<IReadOnlyList<object>> GetRowBlocks()
        {
            var unboundRows = dataGrid.UnboundRows;
            var summaries = dataGrid.View?.Records.TableSummaries ?? new List<SummaryRecordEntry>();
            return new List<IReadOnlyList<object>>
            {
                unboundRows.Where(row => row.Position == DataGridUnboundRowPosition.FixedTop).ToList(),
                summaries.Where(entry => (entry.SummaryRow as DataGridTableSummaryRow)?.Position == SummaryRowPosition.Top).ToList(),
                unboundRows.Where(row => row.Position == DataGridUnboundRowPosition.Top).ToList(),
                dataGrid.View?.GetDisplayElements() ?? Array.Empty<NodeEntry>(),
                unboundRows.Where(row => row.Position == DataGridUnboundRowPosition.Bottom).ToList(),
                summaries.Where(entry => (entry.SummaryRow as DataGridTableSummaryRow)?.Position != SummaryRowPosition.Top).ToList(),
                unboundRows.Where(row => row.Position == DataGridUnboundRowPosition.FixedBottom).ToList(),
            };
        }

        /// <summary>
        /// Gets the kind of row that stands on a row line and what it shows: the header row, or
        /// the item of the block the line falls in.
        /// </summary>
        private (RowType RowType, object? RowData) GetRowInfo(int rowIndex, List<IReadOnlyList<object>> blocks)
        {
            var headerIndex = GridIndexResolver.GetHeaderIndex(dataGrid);
            if (rowIndex == headerIndex)
            {
                return (RowType.HeaderRow, null);
            }

            int index = rowIndex - headerIndex - 1;
            foreach (var block in blocks)
            {
                if (index < block.Count)
                {
                    var item = block[index];
                    return item switch
                    {
                        DataGridUnboundRow => (RowType.UnboundRow, item),
                        Group => (dataGrid.CaptionSummaryRow == null || dataGrid.CaptionSummaryRow.ShowSummaryInRow ? RowType.CaptionCoveredRow : RowType.CaptionRow, item),
                        SummaryRecordEntry entry when entry.Parent != null => (RowType.GroupSummaryRow, item),
                        SummaryRecordEntry entry => ((entry.SummaryRow as DataGridSummaryRow)?.ShowSummaryInRow == true ? RowType.TableSummaryCoveredRow : RowType.TableSummaryRow, item),
                        RecordEntry record => (RowType.DefaultRow, record.Data),
                        _ => (RowType.DefaultRow, item),
                    };
                }

                index -= block.Count;
            }

            return (RowType.DefaultRow, null);
        }

        #endregion
    }
}
