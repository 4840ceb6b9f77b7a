using Microsoft.Maui.Graphics;
using System;
using System.ComponentModel;
using Syncfusion.Maui.GridCommon.ScrollAxis;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Provides data for query covered cell information event.
    /// </summary>
    public class DataGridQueryCoveredRangeEventArgs : HandledEventArgs
    {
        #region Fields

        #region Private Fields

        private CoveredCellInfo range;
        /// <summary>
        /// The row and column index are fixed when the event is raised; only Range can change
        /// afterwards.
        /// </summary>
        private Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex cellRowColumnIndex;
        private DataGridColumn column;
        private object record;
        
        #endregion
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridQueryCoveredRangeEventArgs"/> class.
        /// </summary>
        /// <param name="cellRowColumnIndex">Cell index</param>
        /// <param name="column">Column</param>
        /// <param name="record">Row data</param>
        /// <param name="originalSource">SfDataGrid instance</param>
        public DataGridQueryCoveredRangeEventArgs(Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex cellRowColumnIndex, DataGridColumn column, object record, object originalSource)
        {
            // No range is set by default, so Range stays null unless a handler assigns one, and a
            // null Range means the cell is not covered.
            this.range = null;
            this.cellRowColumnIndex = cellRowColumnIndex;
            this.column = column;
            this.record = record;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridQueryCoveredRangeEventArgs"/> class.
        /// </summary>
        /// <param name="cellRowColumnIndex">Cell index</param>
        /// <param name="column">Column</param>
        /// <param name="record">Row data</param>
        /// <param name="originalSource">SfDataGrid instance</param>
        public DataGridQueryCoveredRangeEventArgs(Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex cellRowColumnIndex, CoveredCellInfo range, DataGridColumn column, object record, object originalSource)
        {
            // The given range is only a starting value here; handlers may still replace it through
            // Range.
            this.range = range;
            this.cellRowColumnIndex = cellRowColumnIndex;
            this.column = column;
            this.record = record;
        }

        #endregion

        #region Properties

        #region Public Properties / Interface Properties / Virtual Properties

        /// <summary>
        /// Gets the RowColumn Index to the cell.
        /// </summary>
        public Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex RowColumnIndex
        {
            get
            {
                // This index is the cell being queried and is not adjusted for any range a handler
                // assigns.
                return this.cellRowColumnIndex;
            }

        }

        /// <summary>
        /// Gets the record that corresponds to the current cell.
        /// </summary>
        public object Record
        {
            get
            {
                return this.record;
            }
        }

        /// <summary>
        /// Gets the DataGridColumn object that corresponds to the current cell.
        /// </summary>
        public DataGridColumn Column
        {
            get
            {
                return this.column;
            }
        }

        /// <summary>
        /// Gets or sets the covered range information to query.
        /// </summary>
        public CoveredCellInfo Range
        {
            get
            {
                return this.range;
            }
            set
            {
                // Handlers set this to merge the cell with its neighbours, usually setting Handled
                // as well, since this class derives from HandledEventArgs.
                this.range = value;
            }
        }
        #endregion
        #endregion
    }
}
