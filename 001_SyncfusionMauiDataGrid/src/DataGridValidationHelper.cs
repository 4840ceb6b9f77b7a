namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Keeps whether the row being edited passed its validation.
    /// </summary>
    internal class DataGridValidationHelper
    {
        /// <summary>
        /// Gets or sets a value indicating whether the row being edited passed its validation.
        /// </summary>
        internal bool IsRowValidated { get; set; } = true;
    }
}
