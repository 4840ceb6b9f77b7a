using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Represents a column that displays cell values and updates model properties with time format.
/// </summary>
public class DataGridTimePickerColumn : DataGridColumn
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataGridTimePickerColumn"/> class.
    /// </summary>
    /// <remarks>
    /// Represents a column that parses the display value of cell as datetime format in edit mode.
    /// </remarks>
    public DataGridTimePickerColumn()
    {
        CellType = "TimePicker";
        // The colons are escaped because TimeSpan custom formats treat an unescaped ':' as
        // invalid. For example, 9 h 5 min 3 s shows as "09:05:03".
        Format = "hh\\:mm\\:ss";
        CellTextAlignment = TextAlignment.Center;
        HeaderTextAlignment = TextAlignment.Center;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the value of the bound property of the column can be updated to null.
    /// </summary>
    /// <value>This property take <see cref="bool"/> as value and the default value is false.</value>
    public bool AllowNull
    {
        get { return (bool)GetValue(AllowNullProperty); }
        set { SetValue(AllowNullProperty, value); }
    }

    /// <summary>
    /// Gets or sets the string that can be displayed and updated to the property value when the bound property value is null and AllowNull is set as true.
    /// </summary>
    /// <value>This property take <see cref="string"/> as value and the default value is string.Empty.</value>
    public string NullValue
    {
        get { return (string)GetValue(NullValueProperty); }
        set { SetValue(NullValueProperty, value); }
    }

    /// <summary>
    /// Gets or sets the earliest time that can be selected in the editor.
    /// </summary>
    /// <value>This property takes the value as <see cref="System.TimeSpan"/> and the default value is <see cref="TimeSpan.Zero"/>.</value>
    public TimeSpan Minimum
    {
        get { return (TimeSpan)GetValue(MinimumProperty); }
        set { SetValue(MinimumProperty, value); }
    }

    /// <summary>
    /// Gets or sets the latest time that can be selected in the editor.
    /// </summary>
    /// <value>This property takes the value as <see cref="System.TimeSpan"/> and the default value is 24 hours.</value>
    public TimeSpan Maximum
    {
        get { return (TimeSpan)GetValue(MaximumProperty); }
        set { SetValue(MaximumProperty, value); }
    }

    /// <summary>
    /// Sets converter for the column.
    /// </summary>
    protected override void SetConverterForDisplayBinding()
    {
        // The base converter is set first. A plain Binding then always has it replaced by the
        // time-span converter, even if a converter was already set, while a MultiBinding keeps
        // whatever the base assigned.
        base.SetConverterForDisplayBinding();
        if (CacheDisplayBinding is Binding binding)
        {
            binding.Converter = new TimeSpanColumnValueConverter(this);
        }
    }

    /// <summary>
    /// The bindable property for AllowNull
    /// </summary>
    public static readonly BindableProperty AllowNullProperty =
        BindableProperty.Create(
            nameof(AllowNull),
            typeof(bool),
            typeof(DataGridTimePickerColumn),
            false,
            BindingMode.OneWay,
            null,
            OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for NullValue.
    /// </summary>
    public static readonly BindableProperty NullValueProperty =
        BindableProperty.Create(
            nameof(NullValue),
            typeof(string),
            typeof(DataGridTimePickerColumn),
            string.Empty,
            BindingMode.OneWay,
            null,
            OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for Minimum.
    /// </summary>
    public static readonly BindableProperty MinimumProperty =
        BindableProperty.Create(
            nameof(Minimum),
            typeof(TimeSpan),
            typeof(DataGridTimePickerColumn),
            TimeSpan.Zero,
            BindingMode.OneWay,
            null,
            OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for Maximum.
    /// </summary>
    public static readonly BindableProperty MaximumProperty =
        BindableProperty.Create(
            nameof(Maximum),
            typeof(TimeSpan),
            typeof(DataGridTimePickerColumn),
            TimeSpan.FromHours(24),  // Equivalent to new TimeSpan(24, 0, 0)
            BindingMode.OneWay,
            null,
            OnUpdateBindingInfo);
}
