namespace Syncfusion.Maui.DataGrid
{
    using System.Linq;

    /// <summary>
    /// Keeps whether the row being edited passed its validation.
    /// </summary>
    internal class DataGridValidationHelper
    {
        /// <summary>
        /// Gets or sets a value indicating whether the row being edited passed its validation.
        /// </summary>
        internal bool IsRowValidated { get; set; } = true;

        /// <summary>
        /// Validates one value of a record; a value is valid unless the record reports an error
        /// for its property through <see cref="System.ComponentModel.INotifyDataErrorInfo"/>.
        /// </summary>
        internal bool ValidateColumn(object rowData, string mappingName, DataGridCell cell, Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex rowColumnIndex)
        {
            return rowData is not System.ComponentModel.INotifyDataErrorInfo errorInfo
                || !errorInfo.GetErrors(mappingName).Cast<object>().Any();
        }
    }
}
