namespace Syncfusion.Maui.DataGrid
{
    using System;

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
    }
}
