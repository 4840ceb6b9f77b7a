namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.Graphics.Internals;

    /// <summary>
    /// Sets the widths of the column lines of <see cref="SfDataGrid"/> from each column's
    /// <see cref="DataGridColumn.Width"/> and width mode.
    /// </summary>
    internal class ColumnSizer
    {
        #region Fields

        /// <summary>
        /// The width of the check box a <see cref="DataGridCheckBoxSelectorColumn"/> shows.
        /// </summary>
        private const double CheckBoxWidth = 24;

        private readonly SfDataGrid dataGrid;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnSizer"/> class.
        /// </summary>
        internal ColumnSizer(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the column widths for the width the grid has. A column with a
        /// <see cref="DataGridColumn.Width"/> takes it; a column in <see cref="ColumnWidthMode.Fill"/>
        /// (its own mode, or the grid's when its own is <see cref="ColumnWidthMode.None"/>) shares
        /// what the other columns leave of the view width; in
        /// <see cref="ColumnWidthMode.FitWithHeaderAndLastRow"/> the last shown column also takes
        /// what the others leave; every other column takes the width of its mode
        /// (<see cref="GetColumnWidth"/>). Hidden columns take no room. The row header line takes
        /// <see cref="SfDataGrid.RowHeaderWidth"/> and the indent lines
        /// <see cref="SfDataGrid.IndentColumnWidth"/>.
        /// </summary>
        internal void Refresh()
        {
            var widths = dataGrid.VisualContainer.ColumnWidths;
            var viewWidth = dataGrid.VisualContainer.ScrollColumns.ViewSize;
            var fillColumns = new List<DataGridColumn>();
            double usedWidth = 0;
            widths.SuspendUpdates();
            for (int index = 0; index < dataGrid.Columns.Count; index++)
            {
                var column = dataGrid.Columns[index];
                var lineIndex = GridIndexResolver.ResolveToScrollColumnIndex(dataGrid, index);
                widths.SetHidden(lineIndex, lineIndex, !column.Visible);
                if (!column.Visible)
                {
                    column.ActualWidth = 0;
                    continue;
                }

                var mode = GetColumnWidthMode(column);
                if (double.IsNaN(column.Width) && mode == ColumnWidthMode.Fill && viewWidth > 0 && !double.IsInfinity(viewWidth))
                {
                    fillColumns.Add(column);
                    continue;
                }

                column.ActualWidth = widths[lineIndex] = double.IsNaN(column.Width) ? GetColumnWidth(column, mode) : column.Width;
                usedWidth += column.ActualWidth;
            }

            for (int lineIndex = 0; lineIndex < GridIndexResolver.GetStartColumnIndex(dataGrid); lineIndex++)
            {
                widths[lineIndex] = lineIndex == 0 && dataGrid.ShowRowHeader ? dataGrid.RowHeaderWidth : dataGrid.IndentColumnWidth;
                usedWidth += widths.GetLineExtent(lineIndex);
            }

            var lastColumn = dataGrid.Columns.LastOrDefault(column => column.Visible);
            if (fillColumns.Count == 0 && lastColumn != null && double.IsNaN(lastColumn.Width) && GetColumnWidthMode(lastColumn) == ColumnWidthMode.FitWithHeaderAndLastRow
                && viewWidth > usedWidth && !double.IsInfinity(viewWidth))
            {
                fillColumns.Add(lastColumn);
                usedWidth -= lastColumn.ActualWidth;
            }

            var fillWidth = fillColumns.Count > 0 ? Math.Max(0, viewWidth - usedWidth) / fillColumns.Count : 0;
            foreach (var column in fillColumns)
            {
                column.ActualWidth = widths[GridIndexResolver.ResolveToScrollColumnIndex(dataGrid, dataGrid.Columns.IndexOf(column))] = fillWidth;
            }

            widths.ResumeUpdates();
        }

        /// <summary>
        /// Gets the width mode of a column: its own, or the grid's when its own is <see cref="ColumnWidthMode.None"/>.
        /// </summary>
        private ColumnWidthMode GetColumnWidthMode(DataGridColumn column)
        {
            return column.ColumnWidthMode != ColumnWidthMode.None ? column.ColumnWidthMode : dataGrid.ColumnWidthMode;
        }

        /// <summary>
        /// Gets the width of a column in a mode other than <see cref="ColumnWidthMode.Fill"/>:
        /// <see cref="ColumnWidthMode.FitByHeader"/> and <see cref="ColumnWidthMode.FitWithHeaderAndLastRow"/>
        /// fit the header text, and take at least <see cref="SfDataGrid.DefaultColumnWidth"/>;
        /// <see cref="ColumnWidthMode.FitByCell"/> fits the widest text the records show;
        /// <see cref="ColumnWidthMode.FitByHeaderAndCell"/> and <see cref="ColumnWidthMode.Auto"/>
        /// fit both, and the <see cref="DataGridCheckBoxSelectorColumn"/> fits its check box in
        /// <see cref="ColumnWidthMode.Auto"/>; <see cref="ColumnWidthMode.None"/> takes
        /// <see cref="SfDataGrid.DefaultColumnWidth"/>. Texts are measured in the fonts of their
        /// rows, and the column's <see cref="DataGridColumn.CellPadding"/> is added.
        /// </summary>
        private double GetColumnWidth(DataGridColumn column, ColumnWidthMode mode)
        {
            return mode switch
            {
                ColumnWidthMode.Auto when column is DataGridCheckBoxSelectorColumn => CheckBoxWidth + column.CellPadding.HorizontalThickness,
                ColumnWidthMode.FitByHeader or ColumnWidthMode.FitWithHeaderAndLastRow => Math.Max(dataGrid.DefaultColumnWidth, MeasureHeader(column)),
                ColumnWidthMode.FitByCell => MeasureCells(column),
                ColumnWidthMode.FitByHeaderAndCell or ColumnWidthMode.Auto => Math.Max(MeasureHeader(column), MeasureCells(column)),
                _ => dataGrid.DefaultColumnWidth,
            };
        }

        /// <summary>
        /// Gets the width of a column's header text, in the header row's font, with the cell padding.
        /// </summary>
        private double MeasureHeader(DataGridColumn column)
        {
            return MeasureText(column.HeaderText ?? column.MappingName, column, RowType.HeaderRow);
        }

        /// <summary>
        /// Gets the width of the widest text a column shows for the records, in the rows' font,
        /// with the cell padding.
        /// </summary>
        private double MeasureCells(DataGridColumn column)
        {
            var records = dataGrid.View?.Records;
            return records == null || records.Count == 0 ? column.CellPadding.HorizontalThickness
                : records.Max(record => MeasureText(SfDataGridHelpers.GetCellText(dataGrid, record.Data, column), column, RowType.DefaultRow));
        }

        private double MeasureText(string? text, DataGridColumn column, RowType rowType)
        {
            var style = DataGridRow.GetRowStyle(dataGrid.DefaultStyle, rowType);
            return TextMeasurer.CreateTextMeasurer().MeasureText(text ?? string.Empty, style.FontSize, style.FontAttributes).Width + column.CellPadding.HorizontalThickness;
        }

        #endregion
    }
}
