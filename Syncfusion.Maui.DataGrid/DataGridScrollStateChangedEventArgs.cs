using System;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Provides data for scroll state changed event.
    /// </summary>
    public class DataGridScrollStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the scroll state.
        /// </summary>       
        public DataGridScrollState ScrollState { get; internal set; }
    }
}
