using System;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Describes an extra grid row that is not tied to the data source, placed above or below the
    /// data.
    /// </summary>
    public class DataGridUnboundRow : Microsoft.Maui.Controls.BindableObject, IDisposable
    {
        #region Fields

        /// <summary>
        /// Holds -1 until an index is assigned through the internal setter; outside code can read
        /// it but never set it.
        /// </summary>
        private int unboundRowIndex = -1;

        /// <summary>
        /// The value -1 means the row is not yet placed, and the Position setter depends on it.
        /// </summary>
        private int rowIndex = -1;

        #endregion

        #region Public Properties

        public int RowIndex
        {
            get { return this.rowIndex; }
            internal set { this.rowIndex = value; }
        }

        public int UnboundRowIndex
        {
            get { return this.unboundRowIndex; }
            internal set { this.unboundRowIndex = value; }
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the Position dependency property.
        /// </summary>
        /// <value>It holds the value of unboundRow position</value>
        public static readonly BindableProperty PositionProperty =
                BindableProperty.Create(nameof(Position), typeof(DataGridUnboundRowPosition), typeof(DataGridUnboundRow), DataGridUnboundRowPosition.Top);

        /// <summary>
        /// Gets or sets the position of the UnboundRow. It can only be set before the row is placed.
        /// </summary>
        public DataGridUnboundRowPosition Position
        {
            get { return (DataGridUnboundRowPosition)GetValue(PositionProperty); }
            set
            {
                // RowIndex stays -1 until the row is placed in the grid, so -1 is the only state
                // in which Position may still change; after placement any assignment throws, even
                // one that repeats the current value.
                if (this.RowIndex == -1)
                {
                    SetValue(PositionProperty, value);
                }
                else
                {
                    throw new NotSupportedException("Cannot change the position of UnboundRow at run time");
                }
            }
        }

        /// <summary>
        /// Identifies the ShowBelowSummary dependency property.
        /// </summary>
        /// <value>It holds whether the unboundRow is shown below the summary</value>
        internal static readonly BindableProperty ShowBelowSummaryProperty =
                BindableProperty.Create(nameof(ShowBelowSummary), typeof(bool), typeof(DataGridUnboundRow), true);

        /// <summary>
        /// Gets or sets a value indicating whether the UnboundRow is shown below the summary.
        /// </summary>
        internal bool ShowBelowSummary
        {
            get { return (bool)GetValue(ShowBelowSummaryProperty); }
            set { SetValue(ShowBelowSummaryProperty, value); }
        }

        #endregion

        #region Methods

        #region IDisposable
        public void Dispose()
        {
            // Only suppresses finalization; the row holds nothing else to release.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }
}
