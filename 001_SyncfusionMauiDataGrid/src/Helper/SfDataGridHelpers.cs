namespace Syncfusion.Maui.DataGrid.Helper
{
    using System;
    using System.Reflection;
    using Microsoft.Maui.Controls;

    /// <summary>
    /// Helpers that read cell values for <see cref="SfDataGrid"/>.
    /// </summary>
    internal static class SfDataGridHelpers
    {
        /// <summary>
        /// Gets the value of the property at a path of a record, through the grid's view. It is
        /// null when the grid has no view or the record has no such property.
        /// </summary>
        internal static object? GetCellValue(SfDataGrid? dataGrid, object? rowData, string? path)
        {
            if (dataGrid?.View == null || rowData == null || path == null)
            {
                return null;
            }

            return dataGrid.View.GetPropertyAccessProvider().GetValue(rowData, path);
        }

        /// <summary>
        /// Passes a value through the converter of a column's display binding, in the column's
        /// culture. The value is returned as it is when the binding has no converter.
        /// </summary>
        internal static object? GetConvertedCellValue(DataGridColumn column, object? value)
        {
            var binding = column.CacheDisplayBinding;
            if (binding is Binding single && single.Converter != null)
            {
                return single.Converter.Convert(value, typeof(object), single.ConverterParameter, column.GetCulture());
            }

            if (binding is MultiBinding multi && multi.Converter != null)
            {
                return multi.Converter.Convert(new[] { value }, typeof(object), multi.ConverterParameter, column.GetCulture());
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the public property at a dotted path of an object, or null when the
        /// path names no property.
        /// </summary>
        internal static object? GetPropertyValue(object? item, string path)
        {
            object? value = item;
            foreach (var name in path.Split('.'))
            {
                var property = value?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length > 0)
                {
                    return null;
                }

                value = property.GetValue(value);
            }

            return value;
        }
    }
}
