/*
 * Lays out the header row's cells on a grid of layout rows and columns when the data grid has a
 * multi row view definition and a data row, and otherwise falls back to the base header row
 * layout. Measure and arrange follow the same path. GetLayoutMetrics derives the total indent
 * width, the width of one layout column and the height of one layout row. GetCellRect then places
 * each column either as an indent cell, stacked from the left at full height, or as a grid cell
 * through MultiRowViewHelper.GetCellBounds. Only arrange shifts grid cells left by
 * headerHorizontalOffset.
 */
using System;
using System.Linq;
using Microsoft.Maui.Graphics;
using Microsoft.Maui;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents the view that is used to render the multi row header cells.
    /// </summary>
    public class DataGridMultiRowHeaderView : DataGridHeaderRow
    {
        /// <summary>
        /// The horizontal offset subtracted from the position of the non indent header cells.
        /// </summary>
        double headerHorizontalOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridMultiRowHeaderView"/> class.
        /// </summary>
        public DataGridMultiRowHeaderView()
        {
            // With clipping off, cells that fall outside this view's bounds, such as grid cells
            // shifted left by headerHorizontalOffset, are still drawn.
            this.ClipToBounds = false;
        }

        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            // Without a multi row definition or a data row, the header measures like an ordinary
            // header row.
            if (!CanShowMultiRowView())
            {
                return base.MeasureContent(widthConstraint, heightConstraint);
            }

            MeasureMultiRowCells(widthConstraint, heightConstraint);
            // The view reports the whole constraint as its size, not a size computed from its
            // cells.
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

        void MeasureMultiRowCells(double widthConstraint, double heightConstraint)
        {
            // The metrics are computed before the null check, so a row without visible columns
            // measures nothing.
            GetLayoutMetrics(widthConstraint, heightConstraint, out double indentWidth, out double columnWidth, out double rowHeight);

            // Running x position of indent cells, which GetCellRect advances so each indent cell
            // sits right of the previous one.
            double indentX = 0;
            if (DataRow?.VisibleColumns == null)
            {
                return;
            }

            // Unlike arrange, measuring does not skip columns whose Visibility is false.
            foreach (var column in DataRow.VisibleColumns)
            {
                var visual = column.ColumnElement;
                if (visual == null)
                {
                    continue;
                }

                var rect = GetCellRect(column, indentWidth, columnWidth, rowHeight, heightConstraint, ref indentX);
                visual.Measure(rect.Width, rect.Height);
            }
        }

        void ArrangeMultiRowCells(Rect bounds)
        {
            GetLayoutMetrics(bounds.Width, bounds.Height, out double indentWidth, out double columnWidth, out double rowHeight);

            double indentX = 0;
            if (DataRow?.VisibleColumns == null)
            {
                return;
            }

            foreach (var column in DataRow.VisibleColumns)
            {
                // Hidden columns are neither arranged nor counted in indentX, so later indent
                // cells close the gap.
                if (!column.Visibility)
                {
                    continue;
                }

                var visual = column.ColumnElement;
                if (visual == null)
                {
                    continue;
                }

                var rect = GetCellRect(column, indentWidth, columnWidth, rowHeight, bounds.Height, ref indentX);
                // Only grid cells are shifted by headerHorizontalOffset; indent cells keep their
                // positions from the left edge.
                if (column.CellType != CellType.IndentCell)
                {
                    rect.X -= headerHorizontalOffset;
                }

                visual.Arrange(rect);
            }
        }

        /// <summary>
        /// Indent cells get their own width and the full height at indentX, then push indentX
        /// right. For example, two indent cells of width 30 land at x 0 and 30, leaving indentX at
        /// 60. Other columns with a negative ColumnIndex get an empty rect, and the rest get their
        /// grid bounds.
        /// </summary>
        Rect GetCellRect(DataColumnBase column, double indentWidth, double columnWidth, double rowHeight, double totalHeight, ref double indentX)
        {
            if (column.CellType == CellType.IndentCell)
            {
                var width = GetIndentCellWidth(column);
                var rect = new Rect(indentX, 0, width, totalHeight);
                indentX += width;
                return rect;
            }

            if (column.ColumnIndex < 0)
            {
                return Rect.Zero;
            }

            return MultiRowViewHelper.GetCellBounds(column, indentWidth, columnWidth, rowHeight);
        }

        /// <summary>
        /// Sums the widths of visible indent cells; grid cells start to the right of this margin.
        /// </summary>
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

            // A negative column index has no size to read, so the width stays 0 and falls back
            // below.
            if (DataRow != null && column.ColumnIndex >= 0)
            {
                width = DataRow.GetColumnSize(column.ColumnIndex, false);
            }

            // A zero, negative, NaN or infinite size falls back to the grid's IndentColumnWidth,
            // or to 0 when there is no grid.
            if (width <= 0 || double.IsNaN(width) || double.IsInfinity(width))
            {
                width = DataGrid?.IndentColumnWidth ?? 0;
            }

            return width;
        }

        bool CanShowMultiRowView()
        {
            return DataGrid?.MultiRowViewDefinition != null && DataRow != null;
        }

        /// <summary>
        /// In Fill mode the width left after the indents is split evenly among layout columns. For
        /// example, 500 wide with two indent cells of 20 leaves 460, so 4 layout columns get 115
        /// each. In other modes every layout column uses DefaultColumnWidth. Row height always
        /// divides the available height by RowsCount.
        /// </summary>
        void GetLayoutMetrics(double availableWidth, double availableHeight, out double indentWidth, out double columnWidth, out double rowHeight)
        {
            var multiRowViewDefinition = DataGrid?.MultiRowViewDefinition;
            // Without a definition, every cell gets zero width and the full height.
            if (multiRowViewDefinition == null || DataGrid == null)
            {
                indentWidth = 0;
                columnWidth = 0;
                rowHeight = availableHeight;
                return;
            }

            indentWidth = GetTotalIndentWidth();
            // Clamped so indents wider than the view never produce a negative column width.
            var remainingWidth = Math.Max(0, availableWidth - indentWidth);
            if (DataGrid.ColumnWidthMode == ColumnWidthMode.Fill)
            {
                columnWidth = GetLayoutColumnWidth(remainingWidth, multiRowViewDefinition.ColumnsCount);
            }
            else
            {
                columnWidth = DataGrid.DefaultColumnWidth;
            }

            // Math.Max keeps a RowsCount of 0 from dividing by zero.
            rowHeight = availableHeight / Math.Max(1, multiRowViewDefinition.RowsCount);
        }

        static double GetLayoutColumnWidth(double widthConstraint, int columnsCount)
        {
            return widthConstraint / Math.Max(1, columnsCount);
        }

        /// <summary>
        /// Provides the geometry of the multi row header cells.
        /// </summary>
        internal static class MultiRowViewHelper
        {
            /// <summary>
            /// Negative Row or Column values clamp to 0 and spans below 1 become 1, so every column
            /// still gets a cell. For example, Row 1, Column 2 and ColumnSpan 2, with an indent of
            /// 40, a column width of 100 and a row height of 30, give x 240, y 30, width 200 and
            /// height 30.
            /// </summary>
            internal static Rect GetCellBounds(DataColumnBase column, double indentWidth, double layoutColumnWidth, double layoutRowHeight)
            {
                if (column.DataGridColumn == null)
                {
                    return Rect.Zero;
                }

                DataGridColumn dataGridColumn = column.DataGridColumn;

                var layoutRow = Math.Max(0, dataGridColumn.Row);
                var layoutColumn = Math.Max(0, dataGridColumn.Column);
                var rowSpan = Math.Max(1, dataGridColumn.RowSpan);
                var columnSpan = Math.Max(1, dataGridColumn.ColumnSpan);

                return new Rect(indentWidth + layoutColumn * layoutColumnWidth, layoutRow * layoutRowHeight, layoutColumnWidth * columnSpan, layoutRowHeight * rowSpan);
            }
        }
    }
}
