namespace Syncfusion.Maui.DataGrid
{
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Core;

    /// <summary>
    /// Represents the view of one cell of <see cref="SfDataGrid"/>. The cell either holds the
    /// view its renderer made, or draws its formatted value itself; it draws its grid lines.
    /// </summary>
    public class DataGridCell : SfView
    {
        #region Fields

        private View? content;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridCell"/> class.
        /// </summary>
        internal DataGridCell(DataColumnBase dataColumn)
        {
            DataColumn = dataColumn;
            DrawingOrder = DrawingOrder.BelowContent;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the cell this view shows.
        /// </summary>
        public DataColumnBase DataColumn { get; }

        /// <summary>
        /// Gets or sets the view the renderer made to show the value, or null when the cell draws
        /// the value itself.
        /// </summary>
        internal View? Content
        {
            get => content;
            set
            {
                if (ReferenceEquals(content, value))
                {
                    return;
                }

                if (content != null)
                {
                    Children.Remove(content);
                }

                content = value;
                if (content != null)
                {
                    Children.Add(content);
                }
            }
        }

        /// <summary>
        /// Gets or sets the style that applies to the cells without one of their own, as an app
        /// resource would give; an editor takes its fonts and colours from it.
        /// </summary>
        internal Style? ImplicitGridCellStyle { get; set; }

        /// <summary>
        /// Gets the colour of the cell's text.
        /// </summary>
        public Color TextColor { get; private set; } = Colors.Black;

        /// <summary>
        /// Gets the size of the cell's font.
        /// </summary>
        public double FontSize { get; private set; } = 14;

        /// <summary>
        /// Gets the family of the cell's font.
        /// </summary>
        public string? FontFamily { get; private set; }

        /// <summary>
        /// Gets the attributes of the cell's font.
        /// </summary>
        public FontAttributes FontAttributes { get; private set; }

        /// <summary>
        /// Gets the alignment of the cell's text.
        /// </summary>
        public TextAlignment TextAlignment { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the cell is the grid's current cell; it then draws a
        /// border of <see cref="DataGridStyle.CurrentCellBorderColor"/>.
        /// </summary>
        public bool IsCurrentCell { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the cell text matches the grid's search; the cell then
        /// has the search background, or the highlight background when it is the current match.
        /// </summary>
        public bool IsSearchMatch { get; private set; }

        /// <summary>
        /// Gets the direction a header cell's column is sorted in, or null when it is not sorted.
        /// </summary>
        public System.ComponentModel.ListSortDirection? SortDirection { get; internal set; }

        /// <summary>
        /// Gets the place of a header cell's column in the sort order, counted from 1, when the
        /// grid shows sort numbers and sorts by more than one column; otherwise 0.
        /// </summary>
        public int SortNumber { get; internal set; }

        /// <summary>
        /// Gets the colour of the cell's grid lines.
        /// </summary>
        public Color GridLineColor { get; private set; } = Colors.Transparent;

        /// <summary>
        /// Gets the widths of the grid lines drawn at the cell's edges; only the right (vertical
        /// lines) and bottom (horizontal lines) edges get one.
        /// </summary>
        public Thickness GridLineThickness { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the fonts, colours, alignment and grid lines of the cell from the grid's
        /// <see cref="SfDataGrid.DefaultStyle"/> and settings, and hands them to the content view.
        /// </summary>
        internal void UpdateCellStyle()
        {
            var grid = DataColumn.DataRow.DataGrid;
            var style = grid.DefaultStyle;
            bool isHeader = DataColumn.DataRow.RowType == RowType.HeaderRow;
            var rowStyle = DataGridRow.GetRowStyle(style, DataColumn.DataRow.RowType);
            TextColor = DataColumn.DataRow.RowType == RowType.DefaultRow && grid.IsSelectedRecord(DataColumn.RowData) ? style.SelectedRowTextColor : rowStyle.TextColor;
            IsCurrentCell = grid.NavigationMode == DataGridNavigationMode.Cell && DataColumn.ColumnIndex >= 0
                && grid.CurrentCellManager.RowColumnIndex == new Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex(DataColumn.RowIndex, DataColumn.ColumnIndex);
            FontSize = rowStyle.FontSize;
            FontFamily = rowStyle.FontFamily;
            FontAttributes = rowStyle.FontAttributes;
            TextAlignment = DataColumn.DataGridColumn == null || DataColumn.CellType == CellType.CaptionSummaryCell || DataColumn.LastColumnIndex > DataColumn.ColumnIndex ? TextAlignment.Start
                : isHeader ? DataColumn.DataGridColumn.HeaderTextAlignment : DataColumn.DataGridColumn.CellTextAlignment;
            GridLineColor = isHeader ? style.HeaderGridLineColor : style.GridLineColor;
            double lineWidth = isHeader ? style.HeaderGridLineStrokeThickness : style.GridLineStrokeThickness;
            var lines = isHeader ? grid.HeaderGridLinesVisibility : grid.GridLinesVisibility;
            bool vertical = lines == GridLinesVisibility.Vertical || lines == GridLinesVisibility.Both;
            bool horizontal = lines == GridLinesVisibility.Horizontal || lines == GridLinesVisibility.Both;
            GridLineThickness = new Thickness(0, 0, vertical ? lineWidth : 0, horizontal ? lineWidth : 0);
            Padding = DataColumn.DataGridColumn?.CellPadding ?? Thickness.Zero;
            var search = grid.SearchController;
            IsSearchMatch = search.CanHighlightSearchText && DataColumn.CellType == CellType.DefaultCell && search.IsMatch(DataColumn.FormattedCellValue);
            Background = !IsSearchMatch ? null : search.IsCurrentMatch(DataColumn) ? new SolidColorBrush(style.SearchHighlightTextBackground) : new SolidColorBrush(style.SearchCellBackground);

            if (content is Label label)
            {
                label.TextColor = TextColor;
                label.FontSize = FontSize;
                label.FontFamily = FontFamily;
                label.FontAttributes = FontAttributes;
                label.HorizontalTextAlignment = TextAlignment;
                label.VerticalTextAlignment = TextAlignment.Center;
            }

            InvalidateDrawable();
        }

        /// <inheritdoc/>
        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            content?.Measure(Math.Max(0, widthConstraint - Padding.HorizontalThickness), Math.Max(0, heightConstraint - GridLineThickness.Bottom));
            return new Size(widthConstraint, heightConstraint);
        }

        /// <inheritdoc/>
        protected override Size ArrangeContent(Rect bounds)
        {
            content?.Arrange(new Rect(
                bounds.X + Padding.Left,
                bounds.Y,
                Math.Max(0, bounds.Width - Padding.HorizontalThickness - GridLineThickness.Right),
                Math.Max(0, bounds.Height - GridLineThickness.Bottom)));
            return bounds.Size;
        }

        /// <summary>
        /// Draws the formatted value when there is no content view, then the grid lines.
        /// </summary>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            if (content == null && !string.IsNullOrEmpty(DataColumn.FormattedCellValue))
            {
                canvas.FontColor = TextColor;
                canvas.FontSize = (float)FontSize;
                canvas.Font = new Microsoft.Maui.Graphics.Font(FontFamily, FontAttributes.HasFlag(FontAttributes.Bold) ? FontWeights.Bold : FontWeights.Normal,
                    FontAttributes.HasFlag(FontAttributes.Italic) ? FontStyleType.Italic : FontStyleType.Normal);
                var alignment = TextAlignment == TextAlignment.Center ? HorizontalAlignment.Center
                    : TextAlignment == TextAlignment.End ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                canvas.DrawString(
                    DataColumn.FormattedCellValue,
                    dirtyRect.X + (float)Padding.Left,
                    dirtyRect.Y,
                    Math.Max(0, dirtyRect.Width - (float)Padding.HorizontalThickness),
                    dirtyRect.Height,
                    alignment,
                    VerticalAlignment.Center);
            }

            if (SortDirection != null)
            {
                // A small triangle at the end of the header cell points up for ascending and down
                // for descending; the sort number is written beside it.
                var style = DataColumn.DataRow.DataGrid.DefaultStyle;
                float x = dirtyRect.Right - (float)Padding.Right - 10, y = dirtyRect.Center.Y;
                var path = new PathF();
                path.MoveTo(x - 5, SortDirection == System.ComponentModel.ListSortDirection.Ascending ? y + 3 : y - 3);
                path.LineTo(x + 5, SortDirection == System.ComponentModel.ListSortDirection.Ascending ? y + 3 : y - 3);
                path.LineTo(x, SortDirection == System.ComponentModel.ListSortDirection.Ascending ? y - 3 : y + 3);
                path.Close();
                canvas.FillColor = style.SortIconColor;
                canvas.FillPath(path);
                if (SortNumber > 0)
                {
                    canvas.FillColor = style.SortNumberBackground;
                    canvas.FillCircle(x - 14, y, 7);
                    canvas.FontColor = style.SortNumberTextColor;
                    canvas.FontSize = 10;
                    canvas.DrawString(SortNumber.ToString(), x - 21, y - 7, 14, 14, HorizontalAlignment.Center, VerticalAlignment.Center);
                }
            }

            if (IsCurrentCell)
            {
                var style = DataColumn.DataRow.DataGrid.DefaultStyle;
                canvas.StrokeColor = style.CurrentCellBorderColor;
                canvas.StrokeSize = (float)style.CurrentCellBorderWidth;
                canvas.DrawRectangle(dirtyRect);
            }

            canvas.StrokeColor = GridLineColor;
            if (GridLineThickness.Right > 0)
            {
                canvas.StrokeSize = (float)GridLineThickness.Right;
                canvas.DrawLine(dirtyRect.Right, dirtyRect.Top, dirtyRect.Right, dirtyRect.Bottom);
            }

            if (GridLineThickness.Bottom > 0)
            {
                canvas.StrokeSize = (float)GridLineThickness.Bottom;
                canvas.DrawLine(dirtyRect.Left, dirtyRect.Bottom, dirtyRect.Right, dirtyRect.Bottom);
            }
        }

        #endregion
    }
}
