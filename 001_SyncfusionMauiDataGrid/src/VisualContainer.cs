namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Linq;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Core;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Holds the row and column lines of <see cref="SfDataGrid"/> and lays out the realised rows:
    /// it works out the lines in view, has the row generator realise a row for each row line in
    /// view, and places each row on its line.
    /// </summary>
    internal class VisualContainer : SfView
    {
        #region Fields

        private readonly SfDataGrid dataGrid;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualContainer"/> class.
        /// </summary>
        internal VisualContainer(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid;
            ScrollRows = new PixelScrollAxis(RowHeights);
            ScrollColumns = new PixelScrollAxis(ColumnWidths);
            ClipToBounds = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the heights of the row lines.
        /// </summary>
        internal LineSizeCollection RowHeights { get; } = new LineSizeCollection();

        /// <summary>
        /// Gets the widths of the column lines.
        /// </summary>
        internal LineSizeCollection ColumnWidths { get; } = new LineSizeCollection();

        /// <summary>
        /// Gets the row lines in view.
        /// </summary>
        internal PixelScrollAxis ScrollRows { get; }

        /// <summary>
        /// Gets the column lines in view.
        /// </summary>
        internal PixelScrollAxis ScrollColumns { get; }

        /// <summary>
        /// Gets or sets the number of row lines.
        /// </summary>
        internal int RowCount
        {
            get => RowHeights.LineCount;
            set => RowHeights.LineCount = value;
        }

        /// <summary>
        /// Gets or sets the number of column lines.
        /// </summary>
        internal int ColumnCount
        {
            get => ColumnWidths.LineCount;
            set => ColumnWidths.LineCount = value;
        }

        /// <summary>
        /// Gets or sets the number of row lines frozen at the top.
        /// </summary>
        internal int FrozenRows
        {
            get => ScrollRows.HeaderLineCount;
            set => ScrollRows.HeaderLineCount = value;
        }

        /// <summary>
        /// Gets or sets the number of row lines frozen at the bottom.
        /// </summary>
        internal int FooterRowsCount
        {
            get => ScrollRows.FooterLineCount;
            set => ScrollRows.FooterLineCount = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Inserts row lines.
        /// </summary>
        internal void InsertRows(int insertAtRowIndex, int count) => RowHeights.InsertLines(insertAtRowIndex, count);

        /// <summary>
        /// Removes row lines.
        /// </summary>
        internal void RemoveRows(int removeAtRowIndex, int count) => RowHeights.RemoveLines(removeAtRowIndex, count);

        /// <summary>
        /// Inserts column lines.
        /// </summary>
        internal void InsertColumns(int insertAtColumnIndex, int count) => ColumnWidths.InsertLines(insertAtColumnIndex, count);

        /// <summary>
        /// Removes column lines.
        /// </summary>
        internal void RemoveColumns(int removeAtColumnIndex, int count) => ColumnWidths.RemoveLines(removeAtColumnIndex, count);

        /// <summary>
        /// Sets every realised row aside, so that the next layout realises the rows in view anew,
        /// and asks for that layout.
        /// </summary>
        internal void InvalidateForceLayout(bool refreshColumns = true)
        {
            dataGrid.RowGenerator.Items.ForEach(row =>
            {
                if (refreshColumns)
                {
                    row.IsEnsured = false;
                }
            });

            ScrollRows.MarkDirty();
            ScrollColumns.MarkDirty();
            InvalidateMeasure();
        }

        /// <inheritdoc/>
        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            double width = double.IsInfinity(widthConstraint) ? ColumnWidths.TotalExtent : widthConstraint;
            ScrollColumns.ViewSize = width;
            dataGrid.ColumnSizer.Refresh();
            if (double.IsInfinity(widthConstraint))
            {
                width = ScrollColumns.ViewSize = ColumnWidths.TotalExtent;
            }

            double height = double.IsInfinity(heightConstraint) ? RowHeights.TotalExtent : heightConstraint;
            ScrollRows.ViewSize = height;
            dataGrid.RowGenerator.EnsureRows(ScrollRows.GetVisibleLines(), ScrollColumns.GetVisibleLines());
            foreach (var line in ScrollRows.GetVisibleLines())
            {
                dataGrid.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == line.LineIndex)?.RowElement.Measure(width, line.Size);
            }

            return new Size(width, height);
        }

        /// <inheritdoc/>
        protected override Size ArrangeContent(Rect bounds)
        {
            foreach (var row in dataGrid.RowGenerator.Items)
            {
                var line = row.RowIndex < 0 ? null : ScrollRows.GetVisibleLineAtLineIndex(row.RowIndex);
                if (line != null)
                {
                    row.RowElement.Arrange(new Rect(bounds.X, bounds.Y + line.Origin, bounds.Width, line.Size));
                }
            }

            return bounds.Size;
        }

        #endregion
    }
}
