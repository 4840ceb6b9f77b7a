using System;
using System.ComponentModel;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Provides data for row resizing event.
    /// </summary>
    public class DataGridRowResizingEventArgs : CancelEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance for the <see cref="DataGridRowResizingEventArgs"/> class.
        /// </summary>
        public DataGridRowResizingEventArgs()
        {

        }

        #endregion


        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets the index of the resizing row.
        /// </summary>
        /// <returns><see cref="System.Int32"/></returns>
        public int RowIndex { get; internal set; }


        /// <summary>
        /// Gets the new value of the resizing row.
        /// </summary>
        /// <returns><see cref="System.Double"/></returns>
        public double NewValue { get; internal set; }

        /// <summary>
        /// Gets the row resizing state.
        /// </summary>
        /// <returns><see cref="Syncfusion.Maui.DataGrid.DataGridProgressState"/></returns>
        public DataGridProgressState ResizingState { get; internal set; }

        /// <summary>
        /// Gets the value of the resizing row.
        /// </summary>
        public object RowData { get; internal set; }
        #endregion
        #endregion
    }
}
