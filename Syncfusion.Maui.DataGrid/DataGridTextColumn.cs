using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents a text column to display textBox in DataGrid.
    /// </summary>
    public class DataGridTextColumn : DataGridColumn
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridTextColumn"/> class.
        /// </summary>
        public DataGridTextColumn()
        {
            // The cell type is fixed here, while both alignments are defaults that a caller can
            // change after construction.
            this.CellType = "Text";
            CellTextAlignment = TextAlignment.Start;
            HeaderTextAlignment = TextAlignment.Start;
        }
    }
}
