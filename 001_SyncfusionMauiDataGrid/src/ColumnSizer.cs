namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using Syncfusion.Maui.DataGrid.Helper;

    /// <summary>
    /// Sets the widths of the column lines of <see cref="SfDataGrid"/> from each column's
    /// <see cref="DataGridColumn.Width"/> and width mode.
    /// </summary>
    internal class ColumnSizer
    {
        #region Fields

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
        /// what the other columns leave of the view width; every other column takes
        /// <see cref="SfDataGrid.DefaultColumnWidth"/>. Hidden columns take no room. The row header
        /// line takes <see cref="SfDataGrid.RowHeaderWidth"/> and the indent lines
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

                var mode = column.ColumnWidthMode != ColumnWidthMode.None ? column.ColumnWidthMode : dataGrid.ColumnWidthMode;
                if (double.IsNaN(column.Width) && mode == ColumnWidthMode.Fill && viewWidth > 0 && !double.IsInfinity(viewWidth))
                {
                    fillColumns.Add(column);
                    continue;
                }

                column.ActualWidth = widths[lineIndex] = double.IsNaN(column.Width) ? dataGrid.DefaultColumnWidth : column.Width;
                usedWidth += column.ActualWidth;
            }

            for (int lineIndex = 0; lineIndex < GridIndexResolver.GetStartColumnIndex(dataGrid); lineIndex++)
            {
                widths[lineIndex] = lineIndex == 0 && dataGrid.ShowRowHeader ? dataGrid.RowHeaderWidth : dataGrid.IndentColumnWidth;
                usedWidth += widths.GetLineExtent(lineIndex);
            }

            var fillWidth = fillColumns.Count > 0 ? Math.Max(0, viewWidth - usedWidth) / fillColumns.Count : 0;
            foreach (var column in fillColumns)
            {
                column.ActualWidth = widths[GridIndexResolver.ResolveToScrollColumnIndex(dataGrid, dataGrid.Columns.IndexOf(column))] = fillWidth;
            }

            widths.ResumeUpdates();
        }

        #endregion
    }
}
