using System.Buffers;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
///    Represents a collection of <see cref="DataGridColumn"/> instances of the data grid.
/// </summary>
[ComVisible(false)]
public sealed class ColumnCollection : System.Collections.ObjectModel.ObservableCollection<DataGridColumn>
{
    #region Fields

    /// <summary>
    /// Set once the columns are disposed and never cleared.
    /// </summary>
    private bool isDisposed;

    /// <summary>
    /// Suspends the update.
    /// </summary>
    internal bool SuspendUpdate;

    /// <summary>
    /// The data grid that owns the columns, when the collection was made for one.
    /// </summary>
    internal SfDataGrid? DataGrid;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnCollection"/> class.
    /// </summary>
    public ColumnCollection()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnCollection"/> class for a data grid.
    /// </summary>
    /// <param name="dataGrid">The data grid that owns the columns.</param>
    internal ColumnCollection(SfDataGrid dataGrid)
    {
        DataGrid = dataGrid;
    }
    #endregion

    #region Indexer

    /// <summary>
    /// Gets the <see cref="DataGridColumn"/> with the specified mapping name.
    /// </summary>
    /// <returns>The <see cref="DataGridColumn"/> associated with the specified mapping name.</returns>
    public DataGridColumn? this[string mappingName] => this.Items.FirstOrDefault(col => col.MappingName == mappingName);
    #endregion

    #region Public methods

    /// <summary>
    /// Suspends column updates on parent grid.
    /// </summary>
    /// <remarks>
    /// Call this method, to stop the updating UI properties
    /// after changing column collection, for single notifications.
    /// </remarks>
    public void Suspend()
    {
        // This is a plain flag with no counter, so nested Suspend calls are all undone by a single
        // Resume.
        SuspendUpdate = true;
    }

    /// <summary>
    /// Resume column updates on parent grid.
    /// </summary>
    /// <remarks>
    /// Call this method, to apply the changes after call <see cref="Suspend"/>.
    /// </remarks>
    public void Resume()
    {
        // Resume only clears the flag and does not itself reapply changes made while suspended.
        SuspendUpdate = false;
    }
    #endregion

    /// <summary>
    /// Disposes every column but leaves them in the collection, so the collection still holds the
    /// disposed columns afterwards.
    /// </summary>
    internal void Dispose()
    {
        // A second call does nothing, so no column is disposed twice.
        if (!isDisposed)
        {
            if (this.Items != null)
            {
                foreach (DataGridColumn c in this.Items)
                {
                    c.Dispose();
                }
            }

            isDisposed = true;
        }
    }
}
