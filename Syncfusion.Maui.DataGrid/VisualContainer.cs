namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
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

        /// <summary>
        /// Gets or sets the number of column lines frozen at the left.
        /// </summary>
        internal int FrozenColumns
        {
            get => ScrollColumns.HeaderLineCount;
            set => ScrollColumns.HeaderLineCount = value;
        }

        /// <summary>
        /// Gets or sets the number of column lines frozen at the right.
        /// </summary>
        internal int FooterColumns
        {
            get => ScrollColumns.FooterLineCount;
            set => ScrollColumns.FooterLineCount = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the cells are placed across anew at the next
        /// layout, as after the indent columns changed.
        /// </summary>
        internal bool NeedToArrangeHorizontally { get; set; }

        /// <summary>
        /// Gets the row lines whose heights were queried.
        /// </summary>
        internal RowHeightManager RowHeightManager { get; } = new RowHeightManager();

        /// <summary>
        /// Gets or sets the size of the grid's area that shows the rows; an infinite side takes all
        /// the lines of its axis.
        /// </summary>
        internal Size ViewportSize { get; set; }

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
        /// Removes a row view.
        /// </summary>
        internal void Remove(DataGridRow rowElement) => Children.Remove(rowElement);

        /// <summary>
        /// Keeps the scroll offsets within the new extents, scrolls the grid's scroll view to
        /// them, and asks for a layout.
        /// </summary>
        internal void UpdateScrollBars()
        {
            ScrollRows.ScrollValue = ScrollRows.ScrollValue;
            ScrollColumns.ScrollValue = ScrollColumns.ScrollValue;
            _ = dataGrid.scroller.ScrollToAsync(ScrollColumns.ScrollValue, ScrollRows.ScrollValue, false);
            InvalidateMeasure();
        }

        /// <summary>
        /// Has every realised row show its cells anew at the next layout (when
        /// <paramref name="refreshColumns"/> is set), and asks for that layout.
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

        /// <summary>
        /// Realises the rows and columns that fit in <see cref="ViewportSize"/>, whatever the
        /// constraints; the content spans all the rows and columns, so the scroll view scrolls over them.
        /// </summary>
        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            double width = double.IsInfinity(ViewportSize.Width) ? ColumnWidths.TotalExtent : ViewportSize.Width;
            ScrollColumns.ViewSize = width;
            dataGrid.ColumnSizer.Refresh();
            if (double.IsInfinity(ViewportSize.Width))
            {
                width = ScrollColumns.ViewSize = ColumnWidths.TotalExtent;
            }

            double height = double.IsInfinity(ViewportSize.Height) ? RowHeights.TotalExtent : ViewportSize.Height;
            ScrollRows.ViewSize = height;
            dataGrid.RowGenerator.EnsureRows(ScrollRows.GetVisibleLines(), ScrollColumns.GetVisibleLines());
            NeedToArrangeHorizontally = false;
            foreach (var line in ScrollRows.GetVisibleLines())
            {
                dataGrid.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == line.LineIndex)?.RowElement.Measure(width, line.Size);
            }

            return new Size(Math.Max(width, ColumnWidths.TotalExtent), Math.Max(height, RowHeights.TotalExtent));
        }

        /// <summary>
        /// Places each realised row on its line, in view of the scroll view that holds this
        /// container: moved by the scroll offsets.
        /// </summary>
        protected override Size ArrangeContent(Rect bounds)
        {
            foreach (var row in dataGrid.RowGenerator.Items)
            {
                var line = row.RowIndex < 0 ? null : ScrollRows.GetVisibleLineAtLineIndex(row.RowIndex);
                if (line != null)
                {
                    row.RowElement.Arrange(new Rect(bounds.X + ScrollColumns.ScrollValue, bounds.Y + ScrollRows.ScrollValue + line.Origin, ScrollColumns.ViewSize, line.Size));
                }
            }

            return bounds.Size;
        }

        #endregion
    }

    /// <summary>
    /// Keeps the row lines whose heights were queried, so they are queried again only when their
    /// lines change.
    /// </summary>
    internal class RowHeightManager
    {
        private readonly SortedSet<int> queriedRows = new SortedSet<int>();

        /// <summary>
        /// Moves the entries below a row line after lines were added or removed there.
        /// </summary>
        internal void UpdateBody(int rowIndex, int count, NotifyCollectionChangedAction action)
        {
            var moved = queriedRows.Where(index => index > rowIndex).ToList();
            moved.ForEach(index => queriedRows.Remove(index));
            foreach (var index in moved)
            {
                var newIndex = action == NotifyCollectionChangedAction.Add ? index + count : index - count;
                if (newIndex > rowIndex)
                {
                    queriedRows.Add(newIndex);
                }
            }
        }

        /// <summary>
        /// Forgets every queried row line.
        /// </summary>
        internal void Reset() => queriedRows.Clear();
    }
}
