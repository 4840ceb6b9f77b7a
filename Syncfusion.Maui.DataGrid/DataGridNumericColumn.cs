using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Represents a column that displays cell values as numbers.
/// </summary>
public class DataGridNumericColumn : DataGridColumn
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataGridNumericColumn"/> class.
    /// </summary>
    public DataGridNumericColumn()
    {
        CellType = "Numeric";
        Format = "N2";
        CellTextAlignment = TextAlignment.End;
        HeaderTextAlignment = TextAlignment.End;
        FilterRowCondition = FilterRowCondition.Equals;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the value of the bound property of the column can be updated to null.
    /// </summary>
    /// <value>This property take <see cref="bool"/> as value and the default value is false.</value>
    public bool AllowNullValue
    {
        get { return (bool)GetValue(AllowNullValueProperty); }
        set { SetValue(AllowNullValueProperty, value); }
    }

    /// <summary>
    /// Gets or sets the value that is displayed when the bound value is null and <see cref="AllowNullValue"/> is true.
    /// </summary>
    /// <value>This property take the value as <see cref="object"/> and the default value is null.</value>
    public object NullValue
    {
        get { return GetValue(NullValueProperty); }
        set { SetValue(NullValueProperty, value); }
    }

    /// <summary>
    /// Sets the numeric converter on a plain binding that has no converter, and the multi-column
    /// converter on a multi binding.
    /// </summary>
    protected override void SetConverterForDisplayBinding()
    {
        if (CacheDisplayBinding is Binding binding && binding.Converter is null)
        {
            binding.Converter = new NumericColumnValueConverter(this);
            return;
        }

        base.SetConverterForDisplayBinding();
    }

    /// <summary>
    /// The bindable property for <see cref="AllowNullValue"/>.
    /// </summary>
    public static readonly BindableProperty AllowNullValueProperty =
        BindableProperty.Create(nameof(AllowNullValue), typeof(bool), typeof(DataGridNumericColumn), false, BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for <see cref="NullValue"/>.
    /// </summary>
    public static readonly BindableProperty NullValueProperty =
        BindableProperty.Create(nameof(NullValue), typeof(object), typeof(DataGridNumericColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);
}
