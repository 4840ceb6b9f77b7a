/*
 * Lays out the cells of default and unbound rows on the multi row grid, and uses the base row
 * layout for every other row type. Cell geometry comes from
 * DataGridMultiRowHeaderView.MultiRowViewHelper.GetCellBounds, the same helper the header view
 * uses. Measure and arrange each recompute the indent width, layout column width and layout row
 * height, then place indent cells left to right at full height and other cells by their Row,
 * Column and spans. Arrange also stores each cell's rect in the column's MultiRowViewCellRect.
 */
using System;
using System.Linq;
using Microsoft.Maui.Graphics;
using Microsoft.Maui;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents the row that is used to render the cells of multi row view.
    /// </summary>
    public class DataGridMultiRowView : DataGridRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridMultiRowView"/> class.
        /// </summary>
        public DataGridMultiRowView()
        {
            (this as Syncfusion.Maui.Core.IDrawableLayout).DrawingOrder = Syncfusion.Maui.Core.DrawingOrder.BelowContent;
            // With clipping off, cells that extend past the row's bounds are still drawn.
            this.ClipToBounds = false;
        }

        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            if (!CanShowMultiRowView())
            {
                return base.MeasureContent(widthConstraint, heightConstraint);
            }

            var dataGrid = DataGrid;
            var row = DataRow;
            var multiRowViewDefinition = dataGrid?.MultiRowViewDefinition;
            // Repeats the checks of CanShowMultiRowView on local copies, so the values used below
            // are known to be non-null.
            if (dataGrid == null || row == null || multiRowViewDefinition == null)
            {
                return base.MeasureContent(widthConstraint, heightConstraint);
            }

            var indentWidth = GetTotalIndentWidth();
            var remainingWidth = Math.Max(0, widthConstraint - indentWidth);
            double columnWidth = 0;
            // Fill mode splits the width after the indents evenly. For example, 600 wide with no
            // indents and 3 layout columns gives 200 per column; other modes use
            // DefaultColumnWidth.
            if (dataGrid.ColumnWidthMode == ColumnWidthMode.Fill)
            {
                columnWidth = GetLayoutColumnWidth(remainingWidth, multiRowViewDefinition.ColumnsCount);
            }
            else
            {
                columnWidth = dataGrid.DefaultColumnWidth;
            }

            // Math.Max guards against a RowsCount of 0; 90 high with 3 rows gives rows of 30.
            var rowHeight = heightConstraint / Math.Max(1, multiRowViewDefinition.RowsCount);
            double indentX = 0;

            // Measuring does not skip columns whose Visibility is false; arrange does.
            foreach (var column in row.VisibleColumns)
            {
                var visual = column.ColumnElement;
                if (visual == null)
                {
                    continue;
                }

                // A negative ColumnIndex is not mapped to an empty rect here; such a column goes
                // straight to GetCellBounds.
                var rect = column.CellType == CellType.IndentCell
                    ? GetIndentCellRect(column, ref indentX, heightConstraint)
                    : DataGridMultiRowHeaderView.MultiRowViewHelper.GetCellBounds(column, indentWidth, columnWidth, rowHeight);
                visual.Measure(rect.Width, rect.Height);
            }

            return new Size(widthConstraint, heightConstraint);
        }

        protected override Size ArrangeContent(Rect bounds)
        {
            if (!CanShowMultiRowView())
            {
                return base.ArrangeContent(bounds);
            }

            ArrangeMultiRowCells(bounds);
            return bounds.Size;
        }

        void ArrangeMultiRowCells(Rect bounds)
        {
            var dataGrid = DataGrid;
            var row = DataRow;
            var multiRowViewDefinition = dataGrid?.MultiRowViewDefinition;
            if (dataGrid == null || row == null || multiRowViewDefinition == null)
            {
                return;
            }

            var indentWidth = GetTotalIndentWidth();
            var remainingWidth = Math.Max(0, bounds.Width - indentWidth);
            double columnWidth = 0;
            if (dataGrid.ColumnWidthMode == ColumnWidthMode.Fill)
            {
                columnWidth = GetLayoutColumnWidth(remainingWidth, multiRowViewDefinition.ColumnsCount);
            }
            else
            {
                columnWidth = dataGrid.DefaultColumnWidth;
            }

            var rowHeight = bounds.Height / Math.Max(1, multiRowViewDefinition.RowsCount);
            double indentX = 0;

            foreach (var column in row.VisibleColumns)
            {
                // Hidden columns are not arranged and do not advance indentX.
                if (!column.Visibility)
                {
                    continue;
                }

                var visual = column.ColumnElement;
                if (visual == null)
                {
                    continue;
                }

                var rect = column.CellType == CellType.IndentCell
                    ? GetIndentCellRect(column, ref indentX, bounds.Height)
                    : DataGridMultiRowHeaderView.MultiRowViewHelper.GetCellBounds(column, indentWidth, columnWidth, rowHeight);
                // Stores the arranged rect on the column; measuring never sets it.
                column.MultiRowViewCellRect = rect;
                visual.Arrange(rect);
            }
        }

        /// <summary>
        /// Places the indent cell at indentX with full height, then moves indentX past it so the
        /// next indent cell follows on the right.
        /// </summary>
        Rect GetIndentCellRect(DataColumnBase column, ref double indentX, double height)
        {
            var width = GetIndentCellWidth(column);
            var rect = new Rect(indentX, 0, width, height);
            indentX += width;
            return rect;
        }

        bool CanShowMultiRowView()
        {
            // Only default and unbound rows take the multi row layout.
            return DataGrid?.MultiRowViewDefinition != null && DataRow != null && IsRecordRow(DataRow.RowType);
        }

        static bool IsRecordRow(RowType rowType)
        {
            return rowType == RowType.DefaultRow || rowType == RowType.UnboundRow;
        }

        static double GetLayoutColumnWidth(double widthConstraint, int columnsCount)
        {
            return widthConstraint / Math.Max(1, columnsCount);
        }

        double GetTotalIndentWidth()
        {
            if (DataRow == null)
            {
                return 0;
            }

            double indentWidth = 0;
            foreach (var column in DataRow.VisibleColumns)
            {
                if (column.CellType == CellType.IndentCell && column.Visibility)
                {
                    indentWidth += GetIndentCellWidth(column);
                }
            }

            return indentWidth;
        }

        double GetIndentCellWidth(DataColumnBase column)
        {
            double width = 0;

            if (DataRow != null && column.ColumnIndex >= 0)
            {
                width = DataRow.GetColumnSize(column.ColumnIndex, false);
            }

            // Invalid or non-positive sizes fall back to the grid's IndentColumnWidth, or to 0
            // without a grid.
            if (width <= 0 || double.IsNaN(width) || double.IsInfinity(width))
            {
                width = DataGrid?.IndentColumnWidth ?? 0;
            }

            return width;
        }
    }
}
