namespace Syncfusion.Maui.DataGrid
{
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;

    /// <summary>
    /// Represents one realised cell of a <see cref="DataRowBase"/>: the column line it stands on,
    /// the column it shows, its value and the renderer that shows it.
    /// </summary>
    public class DataColumnBase
    {
        #region Fields

        private object? cellValue;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataColumnBase"/> class.
        /// </summary>
        internal DataColumnBase(DataRowBase dataRow)
        {
            DataRow = dataRow;
            ColumnElement = new DataGridCell(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the row the cell belongs to.
        /// </summary>
        public DataRowBase DataRow { get; }

        /// <summary>
        /// Gets the view of the cell.
        /// </summary>
        public DataGridCell ColumnElement { get; }

        /// <summary>
        /// Gets the column the cell shows.
        /// </summary>
        public DataGridColumn? DataGridColumn { get; internal set; }

        /// <summary>
        /// Gets the renderer that shows the cell.
        /// </summary>
        public IDataGridCellRenderer? Renderer { get; internal set; }

        /// <summary>
        /// Gets the column line the cell stands on, or -1 while the cell is not in use.
        /// </summary>
        public int ColumnIndex { get; internal set; } = -1;

        /// <summary>
        /// Gets the row line the cell stands on.
        /// </summary>
        public int RowIndex => DataRow.RowIndex;

        /// <summary>
        /// Gets the record the cell shows a value of.
        /// </summary>
        public object? RowData => DataRow.RowData;

        /// <summary>
        /// Gets the last column line the cell stands on; a cell shown over several columns
        /// spans from <see cref="ColumnIndex"/> to it.
        /// </summary>
        internal int LastColumnIndex { get; set; } = -1;

        /// <summary>
        /// Gets the kind of the cell.
        /// </summary>
        internal CellType CellType { get; private set; }

        /// <summary>
        /// Gets or sets the value of the record property the cell shows. For a record cell that
        /// draws its value, setting it also sets <see cref="FormattedCellValue"/> and redraws the cell.
        /// </summary>
        public object? CellValue
        {
            get => cellValue;
            set
            {
                cellValue = value;
                if (CellType == CellType.DefaultCell && DataGridColumn is { LoadUIView: false } column)
                {
                    FormattedCellValue = column.GetFormattedValue(value!)?.ToString() ?? value?.ToString();
                    ColumnElement.InvalidateDrawable();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text the cell shows when its column loads no view.
        /// </summary>
        public string? FormattedCellValue { get; set; }

        /// <summary>
        /// Gets the display binding of the cell's column.
        /// </summary>
        internal BindingBase? ColumnDisplayBinding => DataGridColumn?.CacheDisplayBinding;

        /// <summary>
        /// Gets a value indicating whether the cell is being edited.
        /// </summary>
        public bool IsEditing { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cell's value passed its validation.
        /// </summary>
        internal bool IsValid { get; set; } = true;

        /// <summary>
        /// Gets a value indicating whether the cell is shown.
        /// </summary>
        internal bool Visibility => ColumnIndex >= 0 && ColumnElement.IsVisible;

        /// <summary>
        /// Gets or sets the bounds of the cell within its row in a multi row view.
        /// </summary>
        internal Rect MultiRowViewCellRect { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Makes the cell show a column of its row's data through the renderer of a key.
        /// </summary>
        internal void Prepare(DataGridColumn? column, CellType cellType, string rendererKey)
        {
            var renderer = DataRow.DataGrid.CellRenderers?[rendererKey];
            if (Renderer != null && !ReferenceEquals(Renderer, renderer))
            {
                Renderer.UnloadColumn(this);
            }

            DataGridColumn = column;
            CellType = cellType;
            Renderer = renderer;
            Renderer?.PrepareColumn(this);
            ColumnElement.UpdateCellStyle();
        }

        /// <summary>
        /// Shows the value anew, after the data or the column changed.
        /// </summary>
        internal void RefreshCellValue()
        {
            Renderer?.RefreshDisplayValue(this);
            ColumnElement.UpdateCellStyle();
        }

        /// <summary>
        /// Shows the value anew for the row's data.
        /// </summary>
        internal void UpdateColumn(object rowData, bool updateStyle)
        {
            Renderer?.RefreshDisplayValue(this);
            if (updateStyle)
            {
                ColumnElement.UpdateCellStyle();
            }
        }

        #endregion
    }
}
