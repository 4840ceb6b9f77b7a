namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Linq;

    /// <summary>
    /// An abstract selection controller class that handles the selection of cell and row in <see cref="SfDataGrid"/>.
    /// </summary>
    public abstract partial class DataGridSelectionController : IDisposable
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridSelectionController"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid whose selection the controller handles.</param>
        protected DataGridSelectionController(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the data grid whose selection the controller handles.
        /// </summary>
        protected internal SfDataGrid? DataGrid { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Releases the controller's hold on the data grid.
        /// </summary>
        public void Dispose()
        {
            DataGrid = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Handles the selection of whole rows in <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridRowSelectionController : DataGridSelectionController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridRowSelectionController"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid whose rows the controller selects.</param>
        public DataGridRowSelectionController(SfDataGrid dataGrid)
            : base(dataGrid)
        {
        }

        /// <summary>
        /// Keeps the selection valid after sorting, grouping or a change of the unbound rows;
        /// the selected records stay selected wherever they now stand.
        /// </summary>
        internal void HandleGridOperation(GridOperationHandlerArgs args)
        {
            DataGrid?.RowGenerator.RefreshCellStyles();
        }

        /// <summary>
        /// Drops from the selection the records that left the view.
        /// </summary>
        internal void HandleCollectionChanged(NotifyCollectionChangedEventArgs e, CollectionChangedReason reason)
        {
            var grid = DataGrid;
            if (grid?.View == null || reason != CollectionChangedReason.RecordCollectionChanged)
            {
                return;
            }

            var records = grid.View.Records.Select(record => record.Data).ToList();
            if (grid.SelectedRow != null && !records.Contains(grid.SelectedRow))
            {
                grid.SelectedRow = null;
            }

            if (grid.SelectedRows is IList selectedRows)
            {
                foreach (var item in selectedRows.Cast<object>().Where(item => !records.Contains(item)).ToList())
                {
                    selectedRows.Remove(item);
                }
            }
        }
    }
}
