namespace Syncfusion.Maui.DataGrid
{
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Core;
    using Syncfusion.Maui.DataGrid.Helper;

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
        /// header background for the header row; for records, the alternate background on every
        /// <see cref="SfDataGrid.AlternationRowCount"/>-th record and the row background otherwise.
        /// </summary>
        internal void UpdateRowStyle()
        {
            if (DataGrid == null || DataRow == null)
            {
                return;
            }

            var style = DataGrid.DefaultStyle;
            if (DataRow.RowType == RowType.HeaderRow)
            {
                Background = style.HeaderRowBackground;
                return;
            }

            var recordIndex = GridIndexResolver.ResolveToRecordIndex(DataGrid, DataRow.RowIndex);
            var count = DataGrid.AlternationRowCount;
            Background = count > 1 && recordIndex % count == count - 1 ? style.AlternateRowBackground : style.RowBackground;
        }

        /// <inheritdoc/>
        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            if (DataRow != null && DataGrid != null)
            {
                foreach (var column in DataRow.VisibleColumns)
                {
                    var line = column.ColumnIndex < 0 ? null : DataGrid.VisualContainer.ScrollColumns.GetVisibleLineAtLineIndex(column.ColumnIndex);
                    if (line != null)
                    {
                        column.ColumnElement.Measure(line.Size, heightConstraint);
                    }
                }
            }

            return new Size(widthConstraint, heightConstraint);
        }

        /// <inheritdoc/>
        protected override Size ArrangeContent(Rect bounds)
        {
            if (DataRow != null && DataGrid != null)
            {
                foreach (var column in DataRow.VisibleColumns)
                {
                    var line = column.ColumnIndex < 0 ? null : DataGrid.VisualContainer.ScrollColumns.GetVisibleLineAtLineIndex(column.ColumnIndex);
                    if (line != null)
                    {
                        column.ColumnElement.Arrange(new Rect(line.Origin, 0, line.Size, bounds.Height));
                    }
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
