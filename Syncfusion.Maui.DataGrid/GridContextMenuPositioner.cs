namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Works out where the context menu of <see cref="SfDataGrid"/> opens.
    /// </summary>
    internal class GridContextMenuPositioner
    {
        private readonly SfDataGrid dataGrid;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridContextMenuPositioner"/> class.
        /// </summary>
        internal GridContextMenuPositioner(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid;
        }

        /// <summary>
        /// Gets the top left corner of a menu of a size opened at a point of the grid: at the
        /// point, moved left and up as far as needed to stay within the grid.
        /// </summary>
        internal Point GetMenuPosition(RowColumnIndex rowColumnIndex, Point triggerPoint, double menuWidth, double menuHeight)
        {
            double x = Math.Min(triggerPoint.X, dataGrid.Width - menuWidth);
            double y = Math.Min(triggerPoint.Y, dataGrid.Height - menuHeight);
            return new Point(Math.Max(0, x), Math.Max(0, y));
        }
    }

    /// <summary>
    /// Provides data for the <see cref="SfDataGrid.ContextMenuClosing"/> event, which can keep the menu open.
    /// </summary>
    public class ContextMenuClosingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the items of the menu.
        /// </summary>
        public IList<MenuItem> MenuItems { get; internal set; } = new List<MenuItem>();

        /// <summary>
        /// Gets the column the menu was opened on, or null for a row without columns.
        /// </summary>
        public DataGridColumn? Column { get; internal set; }
    }
}
