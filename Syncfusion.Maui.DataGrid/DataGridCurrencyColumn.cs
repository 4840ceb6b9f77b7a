namespace Syncfusion.Maui.DataGrid;

using System;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.DataGrid.Helper;

/// <summary>
/// Represents a column that displays cell values as currency format.
/// </summary>
public class DataGridCurrencyColumn : DataGridColumn
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataGridCurrencyColumn"/> class.
    /// </summary>
    /// <remarks>
    /// Represents a column that parses the display value of cell as currency format.
    /// </remarks>
    public DataGridCurrencyColumn()
    {
        // The cell type string selects which renderer the grid uses for this column's cells, so it
        // must match the key that renderer is registered under.
        CellType = "Currency";
        CellTextAlignment = TextAlignment.End;
        HeaderTextAlignment = TextAlignment.End;
        // Currency cells default to an exact-match filter in the filter row rather than a text
        // search.
        FilterRowCondition = FilterRowCondition.Equals;
    }

    /// <summary>
    /// Gets or sets the string for currency to display.
    /// </summary>
    /// <value>This property take <see cref="System.String"/> as value and the default value is CurrentCulture.</value>
    public string CurrencySymbol
    {
        get { return (string)GetValue(CurrencySymbolProperty); }
        set { SetValue(CurrencySymbolProperty, value); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the value of the bound property of the column can be updated to null.
    /// </summary>
    /// <value>This property take <see cref="bool"/>as value and the default value is false.</value>
    public bool AllowNullValue
    {
        get { return (bool)GetValue(AllowNullValueProperty); }
        set { SetValue(AllowNullValueProperty, value); }
    }

    /// <summary>
    /// Gets or sets a string value that can be displayed and updated to the property value when AllowNullValue is true.
    /// </summary>
    /// <value>This property take the value as <see cref="object"/> and the default value is null.</value>
    public object NullValue
    {
        get { return GetValue(NullValueProperty); }
        set { SetValue(NullValueProperty, value); }
    }

    /// <summary>
    /// Sets converter for the property either column or multibinding.
    /// </summary>
    protected override void SetConverterForDisplayBinding()
    {
        // A converter the caller put on the binding is left as it is; the currency converter is
        // only added when none is set. A plain Binding returns early so a MultiBinding is never
        // checked.
        if (CacheDisplayBinding is Binding binding && binding.Converter is null)
        {
            binding.Converter = new CurrencyColumnValueConverter(this);
            return;
        }

        // Display bindings built from several paths get the multi-column converter instead, again
        // only when no converter is present.
        if (CacheDisplayBinding is MultiBinding multiBinding && multiBinding.Converter is null)
        {
            multiBinding.Converter = new MultiColumnValueConverter(this);
        }
    }

    /// <inheritdoc/>
    public override object GetFormattedValue(object value)
    {
        return SfDataGridHelpers.GetConvertedCellValue(this, value);
    }

    /// <summary>
    /// Changing the symbol does not rebuild the rows. It only refreshes the display text of this
    /// column's cell in each generated row.
    /// </summary>
    private static void OnCurrencySymbolChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var column = (DataGridCurrencyColumn)bindable;
        // If the column is not attached to a grid yet, there are no rows to refresh, but
        // property-changed is still raised below.
        if (column.DataGrid != null)
        {
            // The cells match on the scroll column index, not on the column's position in Columns.
            // That index can shift, for example when the grid has leading indent columns.
            int visibleColumnIndex = GridIndexResolver.ResolveToScrollColumnIndex(column.DataGrid, column.DataGrid.Columns.IndexOf(column));
            column.DataGrid.RowGenerator?.Items?.ForEach(row =>
            {
                // Rows that have no cell for this column, such as rows not showing it, are
                // skipped.
                var visibleColumn = row.VisibleColumns.FirstOrDefault(col => col.ColumnIndex == visibleColumnIndex);
                if (visibleColumn != null)
                {
                    visibleColumn.Renderer?.RefreshDisplayValue(visibleColumn);
                }
            });
        }

        column.OnPropertyChanged(nameof(CurrencySymbol));
    }

    /// <summary>
    /// The bindable property for <see cref="CurrencySymbol"/>.
    /// </summary>
    public static readonly BindableProperty CurrencySymbolProperty =
        BindableProperty.Create(
            nameof(CurrencySymbol),
            typeof(string),
            typeof(DataGridCurrencyColumn), null, BindingMode.OneWay, null, OnCurrencySymbolChanged);

    /// <summary>
    /// The bindable property for AllowNullValue
    /// </summary>
    public static readonly BindableProperty AllowNullValueProperty =
        BindableProperty.Create(
            nameof(AllowNullValue),
            typeof(bool),
            typeof(DataGridCurrencyColumn), false, BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for NullValue.
    /// </summary>
    public static readonly BindableProperty NullValueProperty =
        BindableProperty.Create(
            nameof(NullValue),
            typeof(object),
            typeof(DataGridCurrencyColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);
}
