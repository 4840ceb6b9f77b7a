namespace Syncfusion.Maui.DataGrid
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Gives the texts that <see cref="SfDataGrid"/> shows, in the current UI culture.
    /// </summary>
    internal static class SfDataGridResources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager("Syncfusion.Maui.DataGrid.Resources.SfDataGrid", typeof(SfDataGridResources).Assembly);

        /// <summary>
        /// Gets the text of a key in the current UI culture, or the key itself when it has none.
        /// </summary>
        internal static string GetLocalizedString(string key)
        {
            return ResourceManager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}
