namespace Syncfusion.Maui.DataGrid.Helper
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.Data;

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
        /// Gets the text a column shows for a record.
        /// </summary>
        internal static string? GetCellText(SfDataGrid dataGrid, object? record, DataGridColumn column)
        {
            var value = GetCellValue(dataGrid, record, column.MappingName);
            return column.GetFormattedValue(value!)?.ToString() ?? value?.ToString();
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
        /// Gets the text of the aggregate that a summary entry holds for a column: the
        /// <see cref="DataGridSummaryColumn.Format"/> of the summary column mapped to the column,
        /// with its "{Sum}"-like token replaced by the aggregate, or the aggregate alone.
        /// </summary>
        internal static string? GetSummaryText(SummaryRecordEntry entry, DataGridColumn? column)
        {
            var summaryColumn = entry.SummaryRow?.SummaryColumns.FirstOrDefault(summary => summary.MappingName == column?.MappingName);
            if (summaryColumn == null || !entry.SummaryValues.TryGetValue(summaryColumn.Name, out var value))
            {
                return null;
            }

            var format = (summaryColumn as DataGridSummaryColumn)?.Format ?? "{" + summaryColumn.SummaryType + "}";
            return Regex.Replace(format, @"\{(Count|Sum|Average|Min|Max)(:[^}]*)?\}", match => FormatValue(value, match.Groups[2].Value, column!.GetCulture()));
        }

        /// <summary>
        /// Gets the title of a summary entry's row with each "{Name}" (or "{Name:format}") of a
        /// summary column replaced by its aggregate.
        /// </summary>
        internal static string GetSummaryTitle(SummaryRecordEntry entry, CultureInfo? culture)
        {
            var title = (entry.SummaryRow as DataGridSummaryRow)?.Title ?? string.Empty;
            return Regex.Replace(title, @"\{(\w+)(:[^}]*)?\}", match =>
                entry.SummaryValues.TryGetValue(match.Groups[1].Value, out var value) ? FormatValue(value, match.Groups[2].Value, culture ?? CultureInfo.CurrentCulture) : match.Value);
        }

        /// <summary>
        /// Has the summary rows and group captions in view show their data anew after a record
        /// value changed; the view recomputed the aggregates.
        /// </summary>
        internal static void UpdateSummaryCells(SfDataGrid dataGrid, DataRowBase? row, string? propertyName)
        {
            foreach (var summaryRow in dataGrid.RowGenerator.Items.Where(item => item.RowType is RowType.TableSummaryRow or RowType.TableSummaryCoveredRow or RowType.GroupSummaryRow or RowType.CaptionRow or RowType.CaptionCoveredRow))
            {
                summaryRow.RowIndex = -1;
            }

            dataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
        }

        /// <summary>
        /// Shows anew the cells of the unbound columns in the row of a record after one of its
        /// values changed.
        /// </summary>
        internal static void UpdateUnboundColumn(SfDataGrid dataGrid, object? rowData, string? propertyName)
        {
            var row = dataGrid.RowGenerator.Items.FirstOrDefault(item => item.RowIndex >= 0 && ReferenceEquals(item.RowData, rowData));
            row?.VisibleColumns.Where(column => column.ColumnIndex >= 0 && column.DataGridColumn?.IsUnbound == true).ToList().ForEach(column => column.RefreshCellValue());
        }

        /// <summary>
        /// Gets a value indicating whether a mapping name names a property of a class type other
        /// than string, or a path into one.
        /// </summary>
        internal static bool IsComplexTypeColumn(SfDataGrid dataGrid, string mappingName)
        {
            var property = dataGrid.View?.GetItemProperties().Find(mappingName.Split('.')[0], false);
            return mappingName.Contains('.') || (property != null && property.PropertyType.IsClass && property.PropertyType != typeof(string));
        }

        /// <summary>
        /// Gets the realised cell at a row line and a column line, or null when it is not realised.
        /// </summary>
        internal static DataColumnBase? GetDataColumnBase(SfDataGrid dataGrid, Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex rowColumnIndex)
        {
            return dataGrid.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == rowColumnIndex.RowIndex)?.VisibleColumns
                .FirstOrDefault(column => column.ColumnIndex == rowColumnIndex.ColumnIndex);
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

        private static string FormatValue(object? value, string format, CultureInfo culture)
        {
            return value is IFormattable formattable ? formattable.ToString(format.TrimStart(':'), culture) : value?.ToString() ?? string.Empty;
        }
    }
}
