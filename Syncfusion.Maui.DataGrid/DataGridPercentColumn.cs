using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Represents a column that displays cell values as percentages.
/// </summary>
public class DataGridPercentColumn : DataGridColumn
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataGridPercentColumn"/> class.
    /// </summary>
    public DataGridPercentColumn()
    {
        CellType = "Percent";
        CellTextAlignment = TextAlignment.End;
        HeaderTextAlignment = TextAlignment.End;
        FilterRowCondition = FilterRowCondition.Equals;
    }

    /// <summary>
    /// Gets or sets the symbol written after the number. When it is null, "%" is written.
    /// </summary>
    public string PercentSymbol
    {
        get { return (string)GetValue(PercentSymbolProperty); }
        set { SetValue(PercentSymbolProperty, value); }
    }

    /// <summary>
    /// Gets or sets whether the value is a fraction shown times 100 (0.25 as 25.00%) or shown as it is (0.25 as 0.25%).
    /// </summary>
    public DataGridPercentEditMode PercentEditMode
    {
        get { return (DataGridPercentEditMode)GetValue(PercentEditModeProperty); }
        set { SetValue(PercentEditModeProperty, value); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the value of the bound property of the column can be updated to null.
    /// </summary>
    public bool AllowNullValue
    {
        get { return (bool)GetValue(AllowNullValueProperty); }
        set { SetValue(AllowNullValueProperty, value); }
    }

    /// <summary>
    /// Gets or sets the value that is displayed when the bound value is null and <see cref="AllowNullValue"/> is true.
    /// </summary>
    public object NullValue
    {
        get { return GetValue(NullValueProperty); }
        set { SetValue(NullValueProperty, value); }
    }

    /// <summary>
    /// Sets the percent converter on a plain binding that has no converter, and the multi-column
    /// converter on a multi binding.
    /// </summary>
    protected override void SetConverterForDisplayBinding()
    {
        if (CacheDisplayBinding is Binding binding && binding.Converter is null)
        {
            binding.Converter = new PercentColumnValueConverter(this);
            return;
        }

        base.SetConverterForDisplayBinding();
    }

    /// <summary>
    /// The bindable property for <see cref="PercentSymbol"/>.
    /// </summary>
    public static readonly BindableProperty PercentSymbolProperty =
        BindableProperty.Create(nameof(PercentSymbol), typeof(string), typeof(DataGridPercentColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for <see cref="PercentEditMode"/>.
    /// </summary>
    public static readonly BindableProperty PercentEditModeProperty =
        BindableProperty.Create(nameof(PercentEditMode), typeof(DataGridPercentEditMode), typeof(DataGridPercentColumn), default(DataGridPercentEditMode), BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for <see cref="AllowNullValue"/>.
    /// </summary>
    public static readonly BindableProperty AllowNullValueProperty =
        BindableProperty.Create(nameof(AllowNullValue), typeof(bool), typeof(DataGridPercentColumn), false, BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for <see cref="NullValue"/>.
    /// </summary>
    public static readonly BindableProperty NullValueProperty =
        BindableProperty.Create(nameof(NullValue), typeof(object), typeof(DataGridPercentColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);
}
