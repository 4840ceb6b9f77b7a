namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Core;

    /// <summary>
    /// Represents the view of one row of <see cref="SfDataGrid"/>: it places its cells on their
    /// column lines and takes its background from the grid's style.
    /// </summary>
    public class DataGridRow : SfView
    {
        /// <summary>
        /// Gets the grid the row belongs to.
        /// </summary>
        public SfDataGrid? DataGrid { get; internal set; }

        /// <summary>
        /// Gets the row this view shows.
        /// </summary>
        public DataRowBase? DataRow { get; internal set; }

        /// <summary>
        /// Takes the row background from the grid's <see cref="SfDataGrid.DefaultStyle"/>: the
        /// background of the row's kind; for records, the selection background while selected,
        /// the alternate background on every <see cref="SfDataGrid.AlternationRowCount"/>-th record
        /// and the row background otherwise.
        /// </summary>
        internal void UpdateRowStyle()
        {
            if (DataGrid == null || DataRow == null)
            {
                return;
            }

            var style = DataGrid.DefaultStyle;
            if (DataRow.RowType != RowType.DefaultRow)
            {
                Background = GetRowStyle(style, DataRow.RowType).Background;
                return;
            }

            var recordIndex = DataGrid.View?.Records.FindIndex(record => ReferenceEquals(record.Data, DataRow.RowData)) ?? -1;
            var count = DataGrid.AlternationRowCount;
            Background = DataGrid.IsSelectedRecord(DataRow.RowData) ? style.SelectionBackground
                : count > 1 && recordIndex % count == count - 1 ? style.AlternateRowBackground : style.RowBackground;
        }

        /// <summary>
        /// Has the cells measured and drawn anew.
        /// </summary>
        internal void InvalidateColumns()
        {
            InvalidateMeasure();
            DataRow?.VisibleColumns.ForEach(column => column.ColumnElement.InvalidateDrawable());
        }

        /// <summary>
        /// Gets the background, text colour and font of a kind of row from a style.
        /// </summary>
        internal static (Brush Background, Color TextColor, double FontSize, string FontFamily, FontAttributes FontAttributes) GetRowStyle(DataGridStyle style, RowType rowType)
        {
            return rowType switch
            {
                RowType.HeaderRow => (style.HeaderRowBackground, style.HeaderRowTextColor, style.HeaderRowFontSize, style.HeaderRowFontFamily, style.HeaderRowFontAttributes),
                RowType.CaptionRow or RowType.CaptionCoveredRow => (style.CaptionSummaryRowBackground, style.CaptionSummaryRowTextColor, style.CaptionSummaryRowFontSize, style.CaptionSummaryRowFontFamily, style.CaptionSummaryRowFontAttributes),
                RowType.TableSummaryRow or RowType.TableSummaryCoveredRow => (style.TableSummaryRowBackground, style.TableSummaryRowTextColor, style.TableSummaryRowFontSize, style.TableSummaryRowFontFamily, style.TableSummaryRowFontAttributes),
                RowType.GroupSummaryRow => (style.GroupSummaryRowBackground, style.GroupSummaryRowTextColor, style.GroupSummaryRowFontSize, style.GroupSummaryRowFontFamily, style.GroupSummaryRowFontAttributes),
                RowType.UnboundRow => (style.UnboundRowBackground, style.UnboundRowTextColor, style.UnboundRowFontSize, style.UnboundRowFontFamily, style.UnboundRowFontAttributes),
                _ => (style.RowBackground, style.RowTextColor, style.RowFontSize, style.RowFontFamily, style.RowFontAttributes),
            };
        }

        /// <summary>
        /// Gets where a cell goes in the row: from the start of its first column line in view to
        /// the end of its last one, or nothing when none of its lines is in view.
        /// </summary>
        private Rect? GetCellRect(DataColumnBase column, double height)
        {
            if (column.ColumnIndex < 0 || DataGrid == null)
            {
                return null;
            }

            var lines = DataGrid.VisualContainer.ScrollColumns.GetVisibleLines()
                .Where(line => line.LineIndex >= column.ColumnIndex && line.LineIndex <= System.Math.Max(column.ColumnIndex, column.LastColumnIndex)).ToList();
            if (lines.Count == 0)
            {
                return null;
            }

            return new Rect(lines[0].Origin, 0, lines[^1].Corner - lines[0].Origin, height);
        }

        /// <inheritdoc/>
        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            foreach (var column in DataRow?.VisibleColumns ?? new List<DataColumnBase>())
            {
                if (GetCellRect(column, heightConstraint) is Rect rect)
                {
                    column.ColumnElement.Measure(rect.Width, rect.Height);
                }
            }

            return new Size(widthConstraint, heightConstraint);
        }

        /// <inheritdoc/>
        protected override Size ArrangeContent(Rect bounds)
        {
            foreach (var column in DataRow?.VisibleColumns ?? new List<DataColumnBase>())
            {
                if (GetCellRect(column, bounds.Height) is Rect rect)
                {
                    column.ColumnElement.Arrange(rect);
                }
            }

            return bounds.Size;
        }
    }

    /// <summary>
    /// Represents the view of the header row of <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridHeaderRow : DataGridRow
    {
    }
}
